/*
 * One row of the monthly report: a date with its left and right progress figures.
 */
using System;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;
[Serializable]
public class TunnelPositioningDailyProgressMonthlyReportDto
{
    public DateTime Date { get; set; }

    public int LeftProgress { get; set; }

    public int RightProgress { get; set; }
}
