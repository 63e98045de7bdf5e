/*
 * Output shape of a tunnel info. FullAuditedEntityDto<Guid> adds the Id together with creation,
 * modification and soft-delete audit fields. Beyond the editable fields of
 * CreateUpdateTunnelPositioningInfoDto, it also carries LeftDistanceZZM_EC, RightDistanceZZM_EC
 * and IsReverse, whose names match fields of the distance DTOs.
 */
using Zalvotia.Ics.TunnelPositioning.Enums;
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class TunnelPositioningInfoDto : FullAuditedEntityDto<Guid>
{
    public string Name { get; set; } = null!;

    public string? Remark { get; set; }

    public int Length { get; set; }

    public int LeftLength { get; set; }

    public int RightLength { get; set; }

    public int Space { get; set; }

    public TunnelPositioningHole DefaultHole { get; set; }

    public string? LeftDeviceNo { get; set; }

    public Guid? LeftUwbClientId { get; set; }

    public int LeftWidth { get; set; }

    public int LeftProgress { get; set; }

    public string? RightDeviceNo { get; set; }

    public Guid? RightUwbClientId { get; set; }

    public int RightWidth { get; set; }

    public int RightProgress { get; set; }

    public Guid? LeftFaceGroupId { get; set; }

    public Guid? RightFaceGroupId { get; set; }

    public Guid? LeftMonitorGroupId { get; set; }

    public Guid? RightMonitorGroupId { get; set; }

    public Guid? LeftTunnelGasAreaId { get; set; }

    public Guid? RightTunnelGasAreaId { get; set; }

    public Guid? LeftAccessControlAreaId { get; set; }

    public Guid? RightAccessControlAreaId { get; set; }

    public Guid? LeftEquipmentEEGroupId { get; set; }

    public Guid? RightEquipmentEEGroupId { get; set; }

    /// <summary>
    /// These two values and IsReverse have no counterpart in CreateUpdateTunnelPositioningInfoDto,
    /// so that input cannot set them.
    /// </summary>
    public int LeftDistanceZZM_EC { get; set; }

    public int RightDistanceZZM_EC { get; set; }

    public TunnelPositioningInfoHomeStyle HomeStyle { get; set; }

    public TunnelPositioningInfoCountType CountType { get; set; }

    public int LeftPile { get; set; }
    public int RightPile { get; set; }

    /// <summary>
    /// StartTime and EndTime are non-nullable here too, so an unset value reads as
    /// DateTime.MinValue.
    /// </summary>
    public DateTime StartTime { get; set; }
    public DateTime EndTime { get; set; }
    public bool IsReverse { get; set; }
}
