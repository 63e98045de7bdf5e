/*
 * Distance-record CRUD on the shared base, with the list narrowed to one tunnel when InfoId is
 * given.
 */
using System.Linq;
using Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningDistanceAppService(TunnelPositioningDbContext dbContext)
    : TunnelPositioningCrudAppService<TunnelPositioningDistance, TunnelPositioningDistanceDto, TunnelPositioningDistanceGetListInput,
        CreateTunnelPositioningDistanceDto, UpdateTunnelPositioningDistanceDto>(dbContext), ITunnelPositioningDistanceAppService
{
    protected override IQueryable<TunnelPositioningDistance> ApplyFilter(IQueryable<TunnelPositioningDistance> query, TunnelPositioningDistanceGetListInput input)
    {
        // Without InfoId the list spans the distance records of every tunnel, deleted ones
        // included, since distances have no Info navigation.
        return query.WhereIf(input.InfoId.HasValue, d => d.InfoId == input.InfoId);
    }
}
