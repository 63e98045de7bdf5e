/*
 * Output shape of a distance record: the same fields as CreateTunnelPositioningDistanceDto plus
 * the Id from EntityDto<Guid>. Unlike the car and daily progress outputs, it carries no InfoName.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class TunnelPositioningDistanceDto : EntityDto<Guid>
{
    public Guid InfoId { get; set; }
    /// <summary>
    /// IsReverse covers the whole record rather than one side.
    /// </summary>
    public bool IsReverse { get; set; }

    public int LeftPile { get; set; }

    /// <summary>
    /// Pile and level values travel as nullable strings, and distances as ints.
    /// </summary>
    public string? LeftPile_KW { get; set; }

    public string? LeftPile_FS { get; set; }

    public string? LeftPile_EC { get; set; }

    public string? LeftLevel_KW { get; set; }

    public string? LeftLevel_FS { get; set; }

    public string? LeftLevel_EC { get; set; }

    public int LeftDistance_KW { get; set; }

    public int LeftDistance_FW { get; set; }

    public int LeftDistance_EC { get; set; }

    public int LeftDistanceZZM_KW { get; set; }

    public int LeftDistanceZZM_FW { get; set; }

    public int LeftDistanceZZM_EC { get; set; }

    /// <summary>
    /// RightPile opens the right block, which mirrors the left block field for field, so the two
    /// must change together to stay aligned.
    /// </summary>
    public int RightPile { get; set; }

    public string? RightPile_KW { get; set; }

    public string? RightPile_FS { get; set; }

    public string? RightPile_EC { get; set; }

    public string? RightLevel_KW { get; set; }

    public string? RightLevel_FS { get; set; }

    public string? RightLevel_EC { get; set; }

    public int RightDistance_KW { get; set; }

    public int RightDistance_FW { get; set; }

    public int RightDistance_EC { get; set; }

    public int RightDistanceZZM_KW { get; set; }

    public int RightDistanceZZM_FW { get; set; }

    public int RightDistanceZZM_EC { get; set; }
}
