/*
 * Member CRUD for tunnels, with an unpaged per-tunnel list and filters by tunnel, member type and
 * text.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningMenberAppService(TunnelPositioningDbContext dbContext)
    : TunnelPositioningCrudAppService<TunnelPositioningMenber, TunnelPositioningMenberDto, TunnelPositioningMenberGetListInput,
        CreateTunnelPositioningMenberDto, UpdateTunnelPositioningMenberDto>(dbContext), ITunnelPositioningMenberAppService
{
    /// <summary>
    /// All members of the tunnel at once, unlike the paged GetListAsync.
    /// </summary>
    public Task<ListResultDto<TunnelPositioningMenberDto>> GetAllListAsync(Guid infoId)
    {
        return GetAllListAsync(m => m.InfoId == infoId);
    }

    /// <summary>
    /// Filter matches members whose Name or Code contains it.
    /// </summary>
    protected override IQueryable<TunnelPositioningMenber> ApplyFilter(IQueryable<TunnelPositioningMenber> query, TunnelPositioningMenberGetListInput input)
    {
        // The filters combine with AND, but the text filter is a single condition with an OR
        // inside. For example, Filter "A1" keeps a member named "A1 crew" or one coded "XA12".
        return query
            .WhereIf(input.InfoId.HasValue, m => m.InfoId == input.InfoId)
            .WhereIf(input.MenberType.HasValue, m => m.MenberType == input.MenberType)
            .WhereIf(!string.IsNullOrEmpty(input.Filter), m => m.Name.Contains(input.Filter!) || m.Code.Contains(input.Filter!));
    }
}
