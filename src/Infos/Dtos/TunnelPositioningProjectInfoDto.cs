/*
 * Output shape of a tunnel info's project details: length, progress, cost, optional dates and the
 * names of the involved units.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class TunnelPositioningProjectInfoDto : EntityDto<Guid>
{
    public Guid InfoId { get; set; }
    /// <summary>
    /// Numbers start at zero and dates at null, so a new instance reads as empty.
    /// </summary>
    public int Length { get; set; } = 0;
    public int Progress { get; set; } = 0;
    public float Cost { get; set; } = 0f;
    public DateTime? StartTime { get; set; } = default;
    public DateTime? EndTime { get; set; } = default;
    /// <summary>
    /// Data-annotation validation caps each unit name at 128 characters.
    /// </summary>
    [MaxLength(128)]
    public string ConstructingUnit { get; set; }
    [MaxLength(128)]
    public string SurveyUnit { get; set; }
    [MaxLength(128)]
    public string DesignUnit { get; set; }
    [MaxLength(128)]
    public string SupervisionUnit { get; set; }
    [MaxLength(128)]
    public string BuidingUnit { get; set; }
}
