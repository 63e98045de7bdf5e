namespace Zalvotia.Ics.TunnelPositioning.Enums;

/// <summary>
/// How a tunnel's home page is laid out.
/// </summary>
public enum TunnelPositioningInfoHomeStyle
{
    Default = 0,
    Other = 1
}
