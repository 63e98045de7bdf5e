/*
 * Update payload setting left and right progress, each zero if omitted.
 */
using System;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class UpdateTunnelPositioningDailyProgressDto
{
    public int LeftProgress { get; set; } = 0;
    public int RightProgress { get; set; } = 0;
}
