/*
 * Output shape of a member of a tunnel info, with its type, name, code, node number and model
 * path.
 */
using Zalvotia.Ics.TunnelPositioning.Enums;
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

[Serializable]
public class TunnelPositioningMenberDto : EntityDto<Guid>
{
    public Guid InfoId { get; set; }
    public string InfoName { get; set; }
    public TunnelPositioningMenberType MenberType { get; set; }
    public string Name { get; set; }
    public string Code { get; set; }
    /// <summary>
    /// A byte, so node values range from 0 to 255.
    /// </summary>
    public byte Node { get; set; }
    public string ModelPath { get; set; }
    public string Remark { get; set; }
}
