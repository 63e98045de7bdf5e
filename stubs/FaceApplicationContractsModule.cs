// Stand-in for the product's Face application contracts module, which can't be had here.
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Face;

public class FaceApplicationContractsModule : AbpModule
{
}
