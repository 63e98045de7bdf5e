// Stand-in for ABP's application contracts module; its DTOs and service interfaces are in this folder.
using Volo.Abp.Modularity;

namespace Volo.Abp.Application;

public class AbpDddApplicationContractsModule : AbpModule
{
}
