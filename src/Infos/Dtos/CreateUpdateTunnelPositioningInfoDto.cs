/*
 * Input holding the editable fields of a tunnel info. These are its name and lengths and, for each
 * side, a device number, UWB client id, width, progress and pile. It also holds optional face,
 * monitor, gas area, access control and equipment group ids per side, plus display and counting
 * modes and a start and end time.
 */
using Zalvotia.Ics.TunnelPositioning.Enums;
using System;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class CreateUpdateTunnelPositioningInfoDto
{
    public string Name { get; set; } = null!;

    public string? Remark { get; set; }

    /// <summary>
    /// Length, LeftLength and RightLength are separate inputs, and nothing here derives the total
    /// from the two sides.
    /// </summary>
    public int Length { get; set; }

    public int LeftLength { get; set; }

    public int RightLength { get; set; }

    public int Space { get; set; }

    /// <summary>
    /// DefaultHole, HomeStyle and CountType are non-nullable enums, so an omitted value binds to 0.
    /// </summary>
    public TunnelPositioningHole DefaultHole { get; set; }

    public string? LeftDeviceNo { get; set; }

    /// <summary>
    /// Every side link is a nullable Guid, so either side can be left without a linked client,
    /// group or area.
    /// </summary>
    public Guid? LeftUwbClientId { get; set; }

    public int LeftWidth { get; set; }

    public int LeftProgress { get; set; }
    public Guid? RightUwbClientId { get; set; }

    public string? RightDeviceNo { get; set; }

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

    public TunnelPositioningInfoHomeStyle HomeStyle { get; set; }

    public TunnelPositioningInfoCountType CountType { get; set; }

    public int LeftPile { get; set; }
    public int RightPile { get; set; }

    /// <summary>
    /// StartTime and EndTime are non-nullable, so an omitted value binds to DateTime.MinValue,
    /// unlike the optional times in CreateTunnelPositioningProjectInfoDto.
    /// </summary>
    public DateTime StartTime { get; set; }

    public DateTime EndTime { get; set; }

}
