/*
 * Label CRUD for tunnels, with an unpaged per-tunnel list, list filters, and DTOs enriched with
 * the employee found in the employee directory.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.OrganizationUnit.Employees;
using Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningLabelAppService(TunnelPositioningDbContext dbContext, EmployeeDirectory employeeDirectory)
    : TunnelPositioningCrudAppService<TunnelPositioningLabel, TunnelPositioningLabelDto, TunnelPositioningLabelGetListInput,
        CreateTunnelPositioningLabelDto, UpdateTunnelPositioningLabelDto>(dbContext), ITunnelPositioningLabelAppService
{
    /// <summary>
    /// Every label of the tunnel, without paging.
    /// </summary>
    public Task<ListResultDto<TunnelPositioningLabelDto>> GetAllListAsync(Guid infoId)
    {
        return GetAllListAsync(l => l.InfoId == infoId);
    }

    protected override IQueryable<TunnelPositioningLabel> ApplyFilter(IQueryable<TunnelPositioningLabel> query, TunnelPositioningLabelGetListInput input)
    {
        // Code and Name match by substring, while EmployeeId and InfoId match exactly. Unset
        // inputs add no condition.
        return query
            .WhereIf(input.InfoId.HasValue, l => l.InfoId == input.InfoId)
            .WhereIf(!string.IsNullOrEmpty(input.Code), l => l.Code.Contains(input.Code!))
            .WhereIf(!string.IsNullOrEmpty(input.Name), l => l.Name.Contains(input.Name!))
            .WhereIf(input.EmployeeId.HasValue, l => l.EmployeeId == input.EmployeeId);
    }

    /// <summary>
    /// A tag with an employee shows that employee from the OrganizationUnit module.
    /// </summary>
    protected override async Task<TunnelPositioningLabelDto> MapToDtoAsync(TunnelPositioningLabel entity)
    {
        var dto = await base.MapToDtoAsync(entity);
        if (entity.EmployeeId.HasValue)
        {
            // When Find returns null, EmployeeInfo stays null and EmployeeName becomes null
            // through the ?. operator; the ! operators only silence nullable warnings. Labels
            // without an employee keep both fields as the mapper set them.
            dto.EmployeeInfo = employeeDirectory.Find(entity.EmployeeId.Value)!;
            dto.EmployeeName = dto.EmployeeInfo?.Name!;
        }
        return dto;
    }
}
