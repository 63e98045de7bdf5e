/*
 * Defines label CRUD through ICrudAppService, with separate create and update DTOs and a paged
 * list input.
 */
using System;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public interface ITunnelPositioningLabelAppService
    : ICrudAppService<
        TunnelPositioningLabelDto,
        Guid,
        TunnelPositioningLabelGetListInput,
        CreateTunnelPositioningLabelDto,
        UpdateTunnelPositioningLabelDto>
{
    /// <summary>
    /// Returns all labels of one info as an unpaged ListResultDto, without the paged input of
    /// GetListAsync.
    /// </summary>
    Task<ListResultDto<TunnelPositioningLabelDto>> GetAllListAsync(Guid infoId);
}
