/*
 * Input for creating a distance record for one tunnel info, with a left block and a mirrored right
 * block of fields. Each block has a pile number, string pile and level values suffixed _KW, _FS
 * and _EC, and integer distances suffixed _KW, _FW and _EC in plain and ZZM forms.
 */
using System;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class CreateTunnelPositioningDistanceDto
{
    public Guid InfoId { get; set; }
    /// <summary>
    /// IsReverse applies to the whole record, not to one side.
    /// </summary>
    public bool IsReverse { get; set; }

    public int LeftPile { get; set; }

    public string? LeftPile_KW { get; set; }

    public string? LeftPile_FS { get; set; }

    public string? LeftPile_EC { get; set; }

    /// <summary>
    /// Pile and level values are nullable strings, while the distances are ints that read 0 when a
    /// payload omits them.
    /// </summary>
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
    /// RightPile starts the right block, which repeats the left block field for field and suffix
    /// for suffix.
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
