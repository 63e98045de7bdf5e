/*
 * Input for creating a label under a tunnel info, with Code and Name expected and EmployeeId and
 * Remark left null when absent.
 */
using System;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class CreateTunnelPositioningLabelDto
{
    public Guid InfoId { get; set; }

    public string Code { get; set; } = null!;

    public string Name { get; set; } = null!;

    public Guid? EmployeeId { get; set; }

    public string? Remark { get; set; }
}
