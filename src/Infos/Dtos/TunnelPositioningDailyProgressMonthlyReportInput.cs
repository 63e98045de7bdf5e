/*
 * Names the tunnel info whose monthly progress report is requested.
 */
using System;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;
[Serializable]
public class TunnelPositioningDailyProgressMonthlyReportInput
{
    public Guid InfoId { get; set; }
}
