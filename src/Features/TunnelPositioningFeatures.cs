/*
 * Holds the feature name constants; GetAll gathers the public constant strings by reflection, so
 * it returns both GroupName and EnableHome3D.
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.TunnelPositioning.Features;

public class TunnelPositioningFeatures
{
    public const string GroupName = "Ics.TunnelPositioning";
    public const string EnableHome3D = "Ics.TunnelPositioning.EnableHome3D";

    public static string[] GetAll()
    {
        return ReflectionHelper.GetPublicConstantsRecursively(typeof(TunnelPositioningFeatures));
    }
}
