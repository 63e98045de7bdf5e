/*
 * Enables a permission definition only while a named feature is on, by asking ABP's
 * IFeatureChecker each time the permission's state is checked.
 */
using JetBrains.Annotations;
using Microsoft.Extensions.DependencyInjection;
using System.Threading.Tasks;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Features;
using Volo.Abp.SimpleStateChecking;
namespace Zalvotia.Ics.TunnelPositioning.Permissions;

public class TunnelPositioningEnableSimpleStateChecker(string featureName) : ISimpleStateChecker<PermissionDefinition>
{
    private readonly string _featureName = featureName;

    public async Task<bool> IsEnabledAsync(SimpleStateCheckerContext<PermissionDefinition> context)
    {
        // IFeatureChecker is resolved from the context's service provider on every call rather
        // than injected, because the provider builds this checker with new.
        return await context.ServiceProvider.GetRequiredService<IFeatureChecker>().IsEnabledAsync(_featureName);
    }
}
