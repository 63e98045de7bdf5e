/*
 * Defines car CRUD through ABP's generic ICrudAppService, with separate create and update DTOs,
 * plus an unpaged list of one info's cars.
 */
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public interface ITunnelPositioningCarAppService
    : ICrudAppService<
        TunnelPositioningCarDto,
        Guid,
        TunnelPositioningCarGetListInput,
        CreateTunnelPositioningCarDto,
        UpdateTunnelPositioningCarDto>
{
    /// <summary>
    /// Returns a ListResultDto, which carries only items, with no total count or paging, unlike
    /// GetListAsync.
    /// </summary>
    Task<ListResultDto<TunnelPositioningCarDto>> GetAllListAsync(Guid infoId);
}
