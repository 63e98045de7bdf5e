namespace Zalvotia.Ics.TunnelPositioning.Enums;

/// <summary>
/// A bore of a tunnel.
/// </summary>
public enum TunnelPositioningHole
{
    Left = 0,
    Right = 1
}
