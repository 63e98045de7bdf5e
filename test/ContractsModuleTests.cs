/*
 * Starts the application contracts module alone through TestApplication and checks what it brings
 * in: the modules it depends on, its one permission group and one feature group with their
 * localized texts, and the state check that ties the Home3D permission to its feature. Each test
 * starts its own application and disposes it at the end through `using var`. The permission counts
 * rely on the stub definition manager, which lists only top-level permissions and their direct
 * children.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Features;
using Volo.Abp.Modularity;
using Volo.Abp.MultiTenancy;
using Volo.Abp.SimpleStateChecking;
using Xunit;
using Zalvotia.Ics.Face;
using Zalvotia.Ics.OrganizationUnit;
using Zalvotia.Ics.TunnelPositioning.Features;
using Zalvotia.Ics.TunnelPositioning.Permissions;
using Zalvotia.Ics.Uwb;

namespace Zalvotia.Ics.TunnelPositioning.Tests;

public class ContractsModuleTests
{
    [Fact]
    public async Task Module_and_its_dependencies_load()
    {
        using var application = await TestApplication.StartAsync<TunnelPositioningApplicationContractsModule>();

        // The module container holds every module that was loaded, so each type below shows up
        // only if the contracts module depends on it, directly or through other modules.
        var modules = application.ServiceProvider.GetRequiredService<IModuleContainer>().Modules.Select(m => m.Type).ToList();
        Assert.Contains(typeof(TunnelPositioningDomainSharedModule), modules);
        Assert.Contains(typeof(UwbApplicationContractsModule), modules);
        Assert.Contains(typeof(OrganizationUnitApplicationContractsModule), modules);
        Assert.Contains(typeof(FaceApplicationContractsModule), modules);
    }

    [Fact]
    public async Task Permission_group_holds_every_permission_with_its_text()
    {
        using var application = await TestApplication.StartAsync<TunnelPositioningApplicationContractsModule>();
        var localizer = application.ServiceProvider.GetRequiredService<IStringLocalizerFactory>();

        var group = Assert.Single(application.ServiceProvider.GetRequiredService<PermissionDefinitionManager>().Groups);
        var permissions = group.GetPermissionsWithChildren().ToList();

        Assert.Equal(TunnelPositioningPermissions.GroupName, group.Name);
        Assert.Equal("Tunnel positioning", group.DisplayName!.Localize(localizer).Value);
        // The numbers check each other: 12 top-level permissions and 33 in all leave 21 children,
        // and 7 parents with 3 children each account for all 21, so the other 5 top-level
        // permissions have no children.
        Assert.Equal(12, group.Permissions.Count);
        Assert.Equal(33, permissions.Count);
        Assert.Equal(7, group.Permissions.Count(p => p.Children.Count == 3));
        // GetAll also returns the group name, which is no permission, so it is removed first. The
        // two sorted sequences must then match name for name, so a missing, extra or duplicated
        // name fails the test.
        Assert.Equal(TunnelPositioningPermissions.GetAll().Where(n => n != TunnelPositioningPermissions.GroupName).Order(),
            permissions.Select(p => p.Name).Order());
        Assert.All(permissions, p =>
        {
            Assert.Equal(MultiTenancySides.Both, p.MultiTenancySide);
            // ResourceNotFound is true when the key is missing from the resource; the key name is
            // passed as the message so that a failure shows which text is missing.
            Assert.False(p.DisplayName!.Localize(localizer).ResourceNotFound, p.DisplayName.Name);
        });
    }

    /// <summary>
    /// With no configuration value the checker falls back to the feature's default "False", so
    /// Home3D is disabled. "true" parses as enabled because bool.TryParse ignores case.
    /// </summary>
    [Theory]
    [InlineData(null, false)]
    [InlineData("true", true)]
    public async Task Home3D_follows_its_feature(string? featureValue, bool home3DEnabled)
    {
        using var application = await TestApplication.StartAsync<TunnelPositioningApplicationContractsModule>(
            new Dictionary<string, string?> { ["Features:" + TunnelPositioningFeatures.EnableHome3D] = featureValue });
        var permissions = application.ServiceProvider.GetRequiredService<PermissionDefinitionManager>();
        var stateChecker = application.ServiceProvider.GetRequiredService<ISimpleStateCheckerManager<PermissionDefinition>>();

        Assert.Equal(home3DEnabled, await stateChecker.IsEnabledAsync(permissions.GetOrNull(TunnelPositioningPermissions.Home.Home3D)!));
        // These two permissions must stay enabled in both cases, which shows that the feature
        // gates Home3D only and not the rest of the group.
        Assert.True(await stateChecker.IsEnabledAsync(permissions.GetOrNull(TunnelPositioningPermissions.Home.Default)!));
        Assert.True(await stateChecker.IsEnabledAsync(permissions.GetOrNull(TunnelPositioningPermissions.TunnelPositioningCar.Create)!));
    }

    [Fact]
    public async Task Feature_group_holds_the_Home3D_toggle()
    {
        using var application = await TestApplication.StartAsync<TunnelPositioningApplicationContractsModule>();
        var localizer = application.ServiceProvider.GetRequiredService<IStringLocalizerFactory>();

        var group = Assert.Single(application.ServiceProvider.GetRequiredService<FeatureDefinitionManager>().Groups);
        var feature = Assert.Single(group.Features);

        Assert.Equal(TunnelPositioningFeatures.GroupName, group.Name);
        Assert.Equal(TunnelPositioningFeatures.EnableHome3D, feature.Name);
        // This default is what FeatureChecker falls back to in the null case of the theory above.
        Assert.Equal("False", feature.DefaultValue);
        Assert.NotNull(feature.ValueType);
        Assert.Equal("Enable 3D home page", feature.DisplayName!.Localize(localizer).Value);
        Assert.False(feature.Description!.Localize(localizer).ResourceNotFound);
    }

    [Fact]
    public void GetAll_returns_the_constants()
    {
        // Compared in order: the group name first, then the one toggle.
        Assert.Equal(new[] { TunnelPositioningFeatures.GroupName, TunnelPositioningFeatures.EnableHome3D }, TunnelPositioningFeatures.GetAll());
        // 34 is the 33 permission names counted above plus the group name.
        Assert.Equal(34, TunnelPositioningPermissions.GetAll().Length);
        Assert.Contains(TunnelPositioningPermissions.TunnelPositioningMenber.Delete, TunnelPositioningPermissions.GetAll());
    }
}
