/*
 * Paged and sorted query for project info records. Every criterion is nullable, so null means it
 * was not supplied, and paging and sorting come from the ABP base class.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class TunnelPositioningProjectInfoGetListInput : PagedAndSortedResultRequestDto
{
    public Guid? InfoId { get; set; }
    public int? Length { get; set; }
    public float? Cost { get; set; }
    public DateTime? StartTime { get; set; }
    public DateTime? EndTime { get; set; }
    public string? ConstructingUnit { get; set; }
    public string? SurveyUnit { get; set; }
    public string? DesignUnit { get; set; }
    public string? SupervisionUnit { get; set; }
    public string? BuidingUnit { get; set; }
}
