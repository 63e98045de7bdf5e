// Stand-in for the OrganizationUnit module's employees: they are read from configuration section
// "OrganizationUnit:Employees", a list of { "Id", "Name" }.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Configuration;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.OrganizationUnit.Employees.Dtos;

namespace Zalvotia.Ics.OrganizationUnit.Employees;

public class EmployeeDirectory(IConfiguration configuration) : ITransientDependency
{
    public EmployeeDto? Find(Guid id)
    {
        var employees = configuration.GetSection("OrganizationUnit:Employees").Get<List<EmployeeDto>>();
        return employees?.FirstOrDefault(e => e.Id == id);
    }
}
