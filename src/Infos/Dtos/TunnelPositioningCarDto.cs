/*
 * Output shape of a car. EntityDto<Guid> supplies its Id, and alongside the create fields it adds
 * InfoName, the name of the owning tunnel info.
 */
using Zalvotia.Ics.TunnelPositioning.Enums;
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class TunnelPositioningCarDto : EntityDto<Guid>
{
    public Guid InfoId { get; set; }

    public string InfoName { get; set; } = null!;

    public TunnelPositioningLeftRight LeftRight { get; set; }

    public string Name { get; set; } = null!;

    public TunnelPositioningCarType CarType { get; set; }

    public int Position { get; set; }

    public string? Remark { get; set; }
}
