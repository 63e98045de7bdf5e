/*
 * Registers one feature group for tunnel positioning holding a single boolean toggle that is off
 * by default. ABP's feature system calls Define to build its definitions, and every display name
 * and description is a localizable key resolved through the module's resource.
 */
using Zalvotia.Ics.TunnelPositioning.Localization;
using Volo.Abp.Features;
using Volo.Abp.Localization;
using Volo.Abp.Validation.StringValues;

namespace Zalvotia.Ics.TunnelPositioning.Features;

public class TunnelPositioningFeatureDefinitionProvider : FeatureDefinitionProvider
{
    public override void Define(IFeatureDefinitionContext context)
    {
        var tunnelPositioning = context.AddGroup(
            TunnelPositioningFeatures.GroupName,
            L("TunnelPositioning"));

        tunnelPositioning.AddFeature(
            TunnelPositioningFeatures.EnableHome3D,
            defaultValue: false.ToString(),
            displayName: L("Feature:EnableHome3D"),
            description: L("Feature:EnableHome3DDescription"),
            valueType: new ToggleStringValueType()
        );
    }

    /// <summary>
    /// Creates a localizable string whose key is looked up only when the text is shown.
    /// </summary>
    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<TunnelPositioningResource>(name);
    }
}
