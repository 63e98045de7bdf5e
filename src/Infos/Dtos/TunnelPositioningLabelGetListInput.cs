/*
 * Paged and sorted list query for labels; each nullable field holds null when that criterion is
 * not given.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class TunnelPositioningLabelGetListInput : PagedAndSortedResultRequestDto
{
    public Guid? InfoId { get; set; }
    public string? Code { get; set; }
    public string? Name { get; set; }
    public Guid? EmployeeId { get; set; }
}
