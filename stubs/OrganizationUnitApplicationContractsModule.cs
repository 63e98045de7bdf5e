// Stand-in for the product's OrganizationUnit application contracts module, which can't be had here.
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.OrganizationUnit;

public class OrganizationUnitApplicationContractsModule : AbpModule
{
}
