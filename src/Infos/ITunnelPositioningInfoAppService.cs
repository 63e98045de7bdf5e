/*
 * Defines tunnel info CRUD in which create and update share one DTO, plus read-only queries keyed
 * by the info id. These queries return the project details, distances, UWB client nodes and UWB
 * records.
 */
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Uwb.Clients.Dtos;
using System.Threading.Tasks;
using System;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public interface ITunnelPositioningInfoAppService
    : ICrudAppService<
        TunnelPositioningInfoDto,
        Guid,
        TunnelPositioningInfoGetListInput,
        CreateUpdateTunnelPositioningInfoDto, 
        CreateUpdateTunnelPositioningInfoDto>
{
    /// <summary>
    /// Unpaged list of every info, with no filter argument.
    /// </summary>
    Task<ListResultDto<TunnelPositioningInfoDto>> GetAllListAsync();
    Task<TunnelPositioningProjectInfoDto> GetProjectInfoAsync(Guid id);
    Task<TunnelPositioningDistanceDto> GetDistanceAsync(Guid id);
    Task<ListResultDto<UwbClientNodeDto>> GetAllNodeListAsync(Guid id);
    /// <summary>
    /// Takes its client, employee and time filters in a request DTO rather than an info id.
    /// </summary>
    Task<ListResultDto<TunnelPositioningInfoGetUwbRecordListDto>> GetUwbRecordListAsync(TunnelPositioningInfoGetUwbRecordListRequestDto input);
}
