using Riok.Mapperly.Abstractions;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;
using Zalvotia.Ics.Uwb;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

/// <summary>
/// Maps entities to their output DTOs; InfoName is taken from the entity's Info.Name. Inputs are copied onto entities by name in the CRUD base.
/// </summary>
[Mapper]
public static partial class TunnelPositioningMapper
{
    public static partial TDto Map<TDto>(object source);

    private static partial TunnelPositioningInfoDto MapInfo(TunnelPositioningInfo source);

    private static partial TunnelPositioningProjectInfoDto MapProjectInfo(TunnelPositioningProjectInfo source);

    private static partial TunnelPositioningDistanceDto MapDistance(TunnelPositioningDistance source);

    private static partial TunnelPositioningCarDto MapCar(TunnelPositioningCar source);

    private static partial TunnelPositioningLabelDto MapLabel(TunnelPositioningLabel source);

    private static partial TunnelPositioningMenberDto MapMenber(TunnelPositioningMenber source);

    private static partial TunnelPositioningDailyProgressDto MapDailyProgress(TunnelPositioningDailyProgress source);

    private static partial TunnelPositioningInfoGetUwbRecordListDto MapUwbRecord(UwbPositionSample source);
}
