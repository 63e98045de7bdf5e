namespace Zalvotia.Ics.TunnelPositioning.Enums;

/// <summary>
/// The bore of a tunnel that a car is in.
/// </summary>
public enum TunnelPositioningLeftRight
{
    Left = 0,
    Right = 1
}
