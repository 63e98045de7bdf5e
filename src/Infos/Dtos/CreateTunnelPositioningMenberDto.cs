/*
 * Input for creating a member of a tunnel info. The DataAnnotations [Required] attributes mark the
 * fields that model validation checks, while ModelPath and Remark may be omitted.
 */
using Zalvotia.Ics.TunnelPositioning.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

/// <summary>
/// Node is a byte, so node numbers range from 0 to 255, and a larger number in the payload fails to
/// bind.
/// </summary>
[Serializable]
public class CreateTunnelPositioningMenberDto
{
    [Required]
    public Guid InfoId { get; set; }

    [Required]
    public TunnelPositioningMenberType MenberType { get; set; }

    /// <summary>
    /// 名称
    /// </summary>
    [Required]
    public string Name { get; set; } = null!;

    /// <summary>
    /// 编码
    /// </summary>
    [Required]
    public string Code { get; set; } = null!;

    /// <summary>
    /// 几号节点
    /// </summary>
    [Required]
    public byte Node { get; set; }

    /// <summary>
    /// 模型路径
    /// </summary>
    public string? ModelPath { get; set; }

    /// <summary>
    /// 备注
    /// </summary>
    public string? Remark { get; set; }
}
