/*
 * Output shape of a positioning label keyed by Guid, carrying its info's id and name and an
 * optional employee.
 */
using Zalvotia.Ics.OrganizationUnit.Employees.Dtos;
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class TunnelPositioningLabelDto : EntityDto<Guid>
{
    public Guid InfoId { get; set; }
    public string InfoName { get; set; }

    public string Code { get; set; }
    public string Name { get; set; }
    public Guid? EmployeeId { get; set; }
    public string EmployeeName { get; set; }
    public string Remark { get; set; }

    /// <summary>
    /// Full employee record beside the flat EmployeeId and EmployeeName; as a class reference it
    /// stays null until assigned.
    /// </summary>
    public EmployeeDto EmployeeInfo { get; set; }
}
