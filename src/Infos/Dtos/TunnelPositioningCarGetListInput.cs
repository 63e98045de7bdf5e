/*
 * Query for a page of cars. PagedAndSortedResultRequestDto brings Sorting, SkipCount and
 * MaxResultCount, and the nullable InfoId, LeftRight, Name and CarType can each stay unset.
 */
using Zalvotia.Ics.TunnelPositioning.Enums;
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class TunnelPositioningCarGetListInput : PagedAndSortedResultRequestDto
{
    public Guid? InfoId { get; set; }

    public TunnelPositioningLeftRight? LeftRight { get; set; }

    public string? Name { get; set; }

    public TunnelPositioningCarType? CarType { get; set; }
}
