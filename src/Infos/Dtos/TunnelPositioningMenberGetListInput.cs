/*
 * Paged and sorted query for members; the nullable MenberType keeps an unset type distinct from
 * the enum's first value.
 */
using Zalvotia.Ics.TunnelPositioning.Enums;
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class TunnelPositioningMenberGetListInput : PagedAndSortedResultRequestDto
{
    public Guid? InfoId { get; set; }
    public TunnelPositioningMenberType? MenberType { get; set; }
    public string? Filter { get; set; }
}
