/*
 * Paged, sortable query for distance records, optionally limited to one tunnel info by InfoId.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class TunnelPositioningDistanceGetListInput : PagedAndSortedResultRequestDto
{
    public Guid? InfoId { get; set; }
}
