/*
 * Input for a daily progress entry of one tunnel info, holding the date both as separate Years,
 * Months and Days and as a DateTime, plus left and right progress.
 */
using System;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class CreateTunnelPositioningDailyProgressDto
{
    public Guid InfoId { get; set; }

    public int Years { get; set; }

    public int Months { get; set; }

    public int Days { get; set; }

    public DateTime Date { get; set; }

    public int LeftProgress { get; set; }

    public int RightProgress { get; set; }

}
