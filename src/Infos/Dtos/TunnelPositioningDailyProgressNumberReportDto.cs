/*
 * Left and right progress totals for four periods (all time, month, week and today), each an int
 * that is 0 unless set.
 */
using System;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;
[Serializable]
public class TunnelPositioningDailyProgressNumberReportDto
{
    public int LeftAll { get; set; }

    public int RightAll { get; set; }

    public int LeftMonth { get; set; }

    public int RightMonth { get; set; }

    public int LeftWeek { get; set; }

    public int RightWeek { get; set; }

    public int LeftToday { get; set; }

    public int RightToday { get; set; }
}
