/*
 * Carries the fields a caller sends to create a car under the tunnel info named by InfoId, with
 * its side, type and position.
 */
using Zalvotia.Ics.TunnelPositioning.Enums;
using System;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class CreateTunnelPositioningCarDto
{
    public Guid InfoId { get; set; }

    public TunnelPositioningLeftRight LeftRight { get; set; }

    /// <summary>
    /// The null! initializer only silences the nullable warning; Name stays null until a caller or
    /// deserializer sets it.
    /// </summary>
    public string Name { get; set; } = null!;

    public TunnelPositioningCarType CarType { get; set; }

    public int Position { get; set; }

    public string? Remark { get; set; }
}
