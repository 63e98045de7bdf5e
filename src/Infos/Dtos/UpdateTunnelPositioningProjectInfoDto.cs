/*
 * Update payload for project info; it has the same fields as the output DTO but no 128-character
 * limits on the unit names.
 */
using System;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class UpdateTunnelPositioningProjectInfoDto
{
    public Guid InfoId { get; set; }
    public int Length { get; set; } = 0;
    public int Progress { get; set; } = 0;
    public float Cost { get; set; } = 0f;
    /// <summary>
    /// The nullable dates default to null, so leaving them out sends no date.
    /// </summary>
    public DateTime? StartTime { get; set; } = default;
    public DateTime? EndTime { get; set; } = default;
    public string ConstructingUnit { get; set; }
    public string SurveyUnit { get; set; }
    public string DesignUnit { get; set; }
    public string SupervisionUnit { get; set; }
    public string BuidingUnit { get; set; }
}
