/*
 * Query for UWB position records between StartTime and EndTime; the client and employee ids are
 * nullable.
 */
using System;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class TunnelPositioningInfoGetUwbRecordListRequestDto
{
    public Guid? ClientId { get; set; }
    public Guid? EmployeeId { get; set; }
    public DateTime StartTime { get; set; }
    public DateTime EndTime { get; set; }
}
