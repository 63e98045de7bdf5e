/*
 * Update payload for a car: its side, name, type, integer position and remark.
 */
using Zalvotia.Ics.TunnelPositioning.Enums;
using System;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class UpdateTunnelPositioningCarDto
{
    public TunnelPositioningLeftRight LeftRight { get; set; }
    public string Name { get; set; }
    public TunnelPositioningCarType CarType { get; set; }
    /// <summary>
    /// Stays 0 when the payload leaves the field out.
    /// </summary>
    public int Position { get; set; } = 0;
    public string Remark { get; set; }
}
