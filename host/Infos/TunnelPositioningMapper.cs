using Riok.Mapperly.Abstractions;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

/// <summary>
/// Maps entities to their output DTOs. Inputs are copied onto entities by name in the CRUD base.
/// </summary>
[Mapper]
public static partial class TunnelPositioningMapper
{
    public static partial TDto Map<TDto>(object source);

    private static partial TunnelPositioningInfoDto MapInfo(TunnelPositioningInfo source);

    private static partial TunnelPositioningProjectInfoDto MapProjectInfo(TunnelPositioningProjectInfo source);

    private static partial TunnelPositioningDistanceDto MapDistance(TunnelPositioningDistance source);
}
