using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;
using System;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

/// <summary>
/// The distance records of the tunnels.
/// </summary>
public interface ITunnelPositioningDistanceAppService
    : ICrudAppService<
        TunnelPositioningDistanceDto,
        Guid,
        TunnelPositioningDistanceGetListInput,
        CreateTunnelPositioningDistanceDto,
        UpdateTunnelPositioningDistanceDto>
{
}
