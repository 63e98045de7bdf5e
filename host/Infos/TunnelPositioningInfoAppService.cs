/*
 * Tunnel CRUD plus read-only lookups for one tunnel. Its project info and distance record come
 * from the database, and its UWB nodes and position samples come from the UWB positioning system.
 * Tunnel DTOs are completed from the distance record in MapToDtoAsync, so every get, list and save
 * result costs one extra query per tunnel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;
using Zalvotia.Ics.Uwb;
using Zalvotia.Ics.Uwb.Clients.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningInfoAppService(TunnelPositioningDbContext dbContext, UwbPositioningSystem uwbPositioningSystem)
    : TunnelPositioningCrudAppService<TunnelPositioningInfo, TunnelPositioningInfoDto, TunnelPositioningInfoGetListInput,
        CreateUpdateTunnelPositioningInfoDto, CreateUpdateTunnelPositioningInfoDto>(dbContext), ITunnelPositioningInfoAppService
{
    public Task<ListResultDto<TunnelPositioningInfoDto>> GetAllListAsync()
    {
        // Unpaged; the query filter still leaves out soft-deleted tunnels.
        return GetAllListAsync(_ => true);
    }

    public async Task<TunnelPositioningProjectInfoDto> GetProjectInfoAsync(Guid id)
    {
        // Returns the first project info with this InfoId and throws KeyNotFoundException when
        // there is none.
        return TunnelPositioningMapper.Map<TunnelPositioningProjectInfoDto>(
            await DbContext.ProjectInfos.FirstOrDefaultAsync(p => p.InfoId == id)
            ?? throw new KeyNotFoundException($"Tunnel {id} has no project info."));
    }

    public async Task<TunnelPositioningDistanceDto> GetDistanceAsync(Guid id)
    {
        return TunnelPositioningMapper.Map<TunnelPositioningDistanceDto>(await FindDistanceAsync(id)
            ?? throw new KeyNotFoundException($"Tunnel {id} has no distance record."));
    }

    /// <summary>
    /// The nodes of the tunnel's left and right UWB clients; a bore without a client has none.
    /// </summary>
    public async Task<ListResultDto<UwbClientNodeDto>> GetAllNodeListAsync(Guid id)
    {
        // FindAsync throws for an unknown or deleted tunnel before the UWB system is asked.
        var info = await FindAsync(id);
        var clientIds = new[] { info.LeftUwbClientId, info.RightUwbClientId };
        // Keeps the nodes whose ClientId equals either bore's client id.
        return new ListResultDto<UwbClientNodeDto>(uwbPositioningSystem.GetNodes().Where(n => clientIds.Contains(n.ClientId)).ToList());
    }

    /// <summary>
    /// The samples from StartTime to EndTime, of the given client and employee where each is given, in time order.
    /// </summary>
    public Task<ListResultDto<TunnelPositioningInfoGetUwbRecordListDto>> GetUwbRecordListAsync(TunnelPositioningInfoGetUwbRecordListRequestDto input)
    {
        // Both time bounds are inclusive, and ClientId and EmployeeId narrow the result only when
        // set. The work runs synchronously and is wrapped in a completed task.
        var records = uwbPositioningSystem.GetSamples()
            .Where(s => s.RecordTime >= input.StartTime && s.RecordTime <= input.EndTime)
            .WhereIf(input.ClientId.HasValue, s => s.ClientId == input.ClientId)
            .WhereIf(input.EmployeeId.HasValue, s => s.EmployeeId == input.EmployeeId)
            .OrderBy(s => s.RecordTime)
            .Select(TunnelPositioningMapper.Map<TunnelPositioningInfoGetUwbRecordListDto>)
            .ToList();
        return Task.FromResult(new ListResultDto<TunnelPositioningInfoGetUwbRecordListDto>(records));
    }

    protected override IQueryable<TunnelPositioningInfo> ApplyFilter(IQueryable<TunnelPositioningInfo> query, TunnelPositioningInfoGetListInput input)
    {
        // Name keeps the tunnels whose name contains it.
        return query.WhereIf(!string.IsNullOrEmpty(input.Name), i => i.Name.Contains(input.Name!));
    }

    /// <summary>
    /// IsReverse, LeftDistanceZZM_EC and RightDistanceZZM_EC come from the tunnel's distance record.
    /// </summary>
    protected override async Task<TunnelPositioningInfoDto> MapToDtoAsync(TunnelPositioningInfo entity)
    {
        var dto = await base.MapToDtoAsync(entity);
        // Runs one query per mapped tunnel. With no distance record, the three fields keep what
        // the mapper gave them.
        var distance = await FindDistanceAsync(entity.Id);
        if (distance != null)
        {
            dto.IsReverse = distance.IsReverse;
            dto.LeftDistanceZZM_EC = distance.LeftDistanceZZM_EC;
            dto.RightDistanceZZM_EC = distance.RightDistanceZZM_EC;
        }
        return dto;
    }

    private Task<TunnelPositioningDistance?> FindDistanceAsync(Guid infoId)
    {
        return DbContext.Distances.FirstOrDefaultAsync(d => d.InfoId == infoId);
    }
}
