/*
 * Defines member CRUD, whose paged list takes type and free-text filters from
 * TunnelPositioningMenberGetListInput.
 */
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public interface ITunnelPositioningMenberAppService
    : ICrudAppService<
        TunnelPositioningMenberDto,
        Guid,
        TunnelPositioningMenberGetListInput,
        CreateTunnelPositioningMenberDto,
        UpdateTunnelPositioningMenberDto>
{
    /// <summary>
    /// Returns every member of one info, with no paging or filters.
    /// </summary>
    Task<ListResultDto<TunnelPositioningMenberDto>> GetAllListAsync(Guid infoId);
}
