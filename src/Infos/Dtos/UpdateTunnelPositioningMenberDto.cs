/*
 * Update payload for a member; type, name, code and node carry the Required attribute.
 */
using Zalvotia.Ics.TunnelPositioning.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class UpdateTunnelPositioningMenberDto
{
    [Required]
    public TunnelPositioningMenberType MenberType { get; set; }
    /// <summary>
    /// Required rejects a Name or Code that is null, empty or whitespace.
    /// </summary>
    [Required]
    public string Name { get; set; }
    [Required]
    public string Code { get; set; }
    [Required]
    public byte Node { get; set; }
    public string ModelPath { get; set; }
    public string Remark { get; set; }
}
