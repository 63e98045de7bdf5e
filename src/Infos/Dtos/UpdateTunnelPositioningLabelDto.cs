/*
 * Update payload for a label, naming its info, code, name, remark and an optional employee.
 */
using System;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class UpdateTunnelPositioningLabelDto
{
    public Guid InfoId { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public Guid? EmployeeId { get; set; }
    public string Remark { get; set; }
}
