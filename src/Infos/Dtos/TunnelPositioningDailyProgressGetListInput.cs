/*
 * Paged, sortable query for daily progress entries, optionally narrowed by InfoId and by Date.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class TunnelPositioningDailyProgressGetListInput : PagedAndSortedResultRequestDto
{
    public Guid? InfoId { get; set; }

    public DateTime? Date { get; set; }
}
