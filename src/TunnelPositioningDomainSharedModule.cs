using Volo.Abp.Modularity;
using Microsoft.Extensions.DependencyInjection;

namespace Zalvotia.Ics.TunnelPositioning;

/// <summary>
/// Holds what every layer of the module shares: its enums and its texts, served through the
/// localization services that this module adds.
/// </summary>
public class TunnelPositioningDomainSharedModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddLocalization();
    }
}
