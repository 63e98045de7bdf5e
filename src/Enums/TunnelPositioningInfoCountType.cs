namespace Zalvotia.Ics.TunnelPositioning.Enums;

/// <summary>
/// How a tunnel's progress is counted.
/// </summary>
public enum TunnelPositioningInfoCountType
{
    Default = 0,
    Other = 1
}
