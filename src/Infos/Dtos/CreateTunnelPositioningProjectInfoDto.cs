/*
 * Input for a tunnel info's project details: length, progress and cost, an optional start and end
 * time, and five optional unit names.
 */
using System;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class CreateTunnelPositioningProjectInfoDto
{
    public Guid InfoId { get; set; }

    public int Length { get; set; }

    public int Progress { get; set; }

    /// <summary>
    /// Cost is a float, which keeps only about seven significant digits.
    /// </summary>
    public float Cost { get; set; }

    public DateTime? StartTime { get; set; }

    public DateTime? EndTime { get; set; }

    public string? ConstructingUnit { get; set; }

    public string? SurveyUnit { get; set; }

    public string? DesignUnit { get; set; }

    public string? SupervisionUnit { get; set; }

    public string? BuidingUnit { get; set; }
}
