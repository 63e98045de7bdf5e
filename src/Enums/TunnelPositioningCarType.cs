namespace Zalvotia.Ics.TunnelPositioning.Enums;

/// <summary>
/// The type of a car.
/// </summary>
public enum TunnelPositioningCarType
{
    Default = 0,
    Other = 1
}
