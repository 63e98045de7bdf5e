/*
 * Paged, sortable query for tunnel infos with an optional Name filter.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class TunnelPositioningInfoGetListInput : PagedAndSortedResultRequestDto
{
    public string? Name { get; set; }
}
