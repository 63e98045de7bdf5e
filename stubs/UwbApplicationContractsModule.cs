// Stand-in for the product's Uwb application contracts module, which can't be had here.
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Uwb;

public class UwbApplicationContractsModule : AbpModule
{
}
