/*
 * Car CRUD on the shared base, with an unpaged list of one tunnel's cars and list filters.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningCarAppService(TunnelPositioningDbContext dbContext)
    : TunnelPositioningCrudAppService<TunnelPositioningCar, TunnelPositioningCarDto, TunnelPositioningCarGetListInput,
        CreateTunnelPositioningCarDto, UpdateTunnelPositioningCarDto>(dbContext), ITunnelPositioningCarAppService
{
    /// <summary>
    /// Unlike GetListAsync, returns every car of the tunnel at once, with no paging or sorting.
    /// </summary>
    public Task<ListResultDto<TunnelPositioningCarDto>> GetAllListAsync(Guid infoId)
    {
        return GetAllListAsync(c => c.InfoId == infoId);
    }

    protected override IQueryable<TunnelPositioningCar> ApplyFilter(IQueryable<TunnelPositioningCar> query, TunnelPositioningCarGetListInput input)
    {
        // Each filter is added only when its input is set, and the filters combine with AND. Name
        // keeps any car whose name contains it.
        return query
            .WhereIf(input.InfoId.HasValue, c => c.InfoId == input.InfoId)
            .WhereIf(input.LeftRight.HasValue, c => c.LeftRight == input.LeftRight)
            .WhereIf(!string.IsNullOrEmpty(input.Name), c => c.Name.Contains(input.Name!))
            .WhereIf(input.CarType.HasValue, c => c.CarType == input.CarType);
    }
}
