/*
 * Update payload for a tunnel's pile, level and distance data, split into a left block and a right
 * block with matching fields. Integer fields default to zero when omitted and string fields
 * default to null.
 */
using System;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class UpdateTunnelPositioningDistanceDto
{
    /// <summary>
    /// A plain bool, so it is false when the payload omits it.
    /// </summary>
    public bool IsReverse { get; set; }

    /// <summary>
    /// The pile itself is an integer, while the suffixed pile and level values below are strings.
    /// </summary>
    public int LeftPile { get; set; } = 0;
    public string LeftPile_KW { get; set; }
    public string LeftPile_FS { get; set; }
    public string LeftPile_EC { get; set; }
    public string LeftLevel_KW { get; set; }
    public string LeftLevel_FS { get; set; }
    public string LeftLevel_EC { get; set; }
    /// <summary>
    /// The suffixed distance values, both plain and ZZM, are integers that default to zero.
    /// </summary>
    public int LeftDistance_KW { get; set; } = 0;
    public int LeftDistance_FW { get; set; } = 0;
    public int LeftDistance_EC { get; set; } = 0;
    public int LeftDistanceZZM_KW { get; set; } = 0;
    public int LeftDistanceZZM_FW { get; set; } = 0;
    public int LeftDistanceZZM_EC { get; set; } = 0;

    /// <summary>
    /// The right block mirrors the left block field for field.
    /// </summary>
    public int RightPile { get; set; } = 0;
    public string RightPile_KW { get; set; }
    public string RightPile_FS { get; set; }
    public string RightPile_EC { get; set; }
    public string RightLevel_KW { get; set; }
    public string RightLevel_FS { get; set; }
    public string RightLevel_EC { get; set; }
    public int RightDistance_KW { get; set; } = 0;
    public int RightDistance_FW { get; set; } = 0;
    public int RightDistance_EC { get; set; } = 0;
    public int RightDistanceZZM_KW { get; set; } = 0;
    public int RightDistanceZZM_FW { get; set; } = 0;
    public int RightDistanceZZM_EC { get; set; } = 0;
}
