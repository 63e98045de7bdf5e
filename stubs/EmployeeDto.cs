// Stand-in for the OrganizationUnit module's employee DTO.
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.OrganizationUnit.Employees.Dtos;

[Serializable]
public class EmployeeDto : EntityDto<Guid>
{
    public string Name { get; set; } = null!;
}
