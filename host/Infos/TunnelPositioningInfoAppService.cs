using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;
using Zalvotia.Ics.Uwb.Clients.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningInfoAppService(TunnelPositioningDbContext dbContext)
    : TunnelPositioningCrudAppService<TunnelPositioningInfo, TunnelPositioningInfoDto, TunnelPositioningInfoGetListInput,
        CreateUpdateTunnelPositioningInfoDto, CreateUpdateTunnelPositioningInfoDto>(dbContext), ITunnelPositioningInfoAppService
{
    public Task<ListResultDto<TunnelPositioningInfoDto>> GetAllListAsync()
    {
        return GetAllListAsync(_ => true);
    }

    public async Task<TunnelPositioningProjectInfoDto> GetProjectInfoAsync(Guid id)
    {
        return TunnelPositioningMapper.Map<TunnelPositioningProjectInfoDto>(
            await DbContext.ProjectInfos.FirstOrDefaultAsync(p => p.InfoId == id)
            ?? throw new KeyNotFoundException($"Tunnel {id} has no project info."));
    }

    public async Task<TunnelPositioningDistanceDto> GetDistanceAsync(Guid id)
    {
        return TunnelPositioningMapper.Map<TunnelPositioningDistanceDto>(await FindDistanceAsync(id)
            ?? throw new KeyNotFoundException($"Tunnel {id} has no distance record."));
    }

    public Task<ListResultDto<UwbClientNodeDto>> GetAllNodeListAsync(Guid id)
    {
        throw new NotImplementedException();
    }

    public Task<ListResultDto<TunnelPositioningInfoGetUwbRecordListDto>> GetUwbRecordListAsync(TunnelPositioningInfoGetUwbRecordListRequestDto input)
    {
        throw new NotImplementedException();
    }

    protected override IQueryable<TunnelPositioningInfo> ApplyFilter(IQueryable<TunnelPositioningInfo> query, TunnelPositioningInfoGetListInput input)
    {
        return query.WhereIf(!string.IsNullOrEmpty(input.Name), i => i.Name.Contains(input.Name!));
    }

    /// <summary>
    /// IsReverse, LeftDistanceZZM_EC and RightDistanceZZM_EC come from the tunnel's distance record.
    /// </summary>
    protected override async Task<TunnelPositioningInfoDto> MapToDtoAsync(TunnelPositioningInfo entity)
    {
        var dto = await base.MapToDtoAsync(entity);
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
