using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;
using System;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

/// <summary>
/// The project details of the tunnels.
/// </summary>
public interface ITunnelPositioningProjectInfoAppService
    : ICrudAppService<
        TunnelPositioningProjectInfoDto,
        Guid,
        TunnelPositioningProjectInfoGetListInput,
        CreateTunnelPositioningProjectInfoDto,
        UpdateTunnelPositioningProjectInfoDto>
{
}
