namespace Zalvotia.Ics.TunnelPositioning.Localization;

/// <summary>
/// The module's texts, in TunnelPositioningResource.resx beside this file.
/// </summary>
public class TunnelPositioningResource
{
}
