/*
 * Output shape of a daily progress entry: the create fields plus the Id from EntityDto<Guid> and
 * InfoName, the owning tunnel info's name.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class TunnelPositioningDailyProgressDto : EntityDto<Guid>
{
    public Guid InfoId { get; set; }

    public string InfoName { get; set; } = null!;

    public int Years { get; set; }

    public int Months { get; set; }

    public int Days { get; set; }

    public DateTime Date { get; set; }

    public int LeftProgress { get; set; }

    public int RightProgress { get; set; }
}
