namespace Zalvotia.Ics.TunnelPositioning.Enums;

/// <summary>
/// The type of a member of a tunnel.
/// </summary>
public enum TunnelPositioningMenberType
{
    Default = 0,
    Other = 1
}
