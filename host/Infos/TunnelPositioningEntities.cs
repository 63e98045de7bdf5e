using System;
using Volo.Abp;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

// Each entity holds the fields of its create DTO, so entity and DTOs keep the same fields.

/// <summary>
/// A tunnel. Full-audited: the DbContext sets its times, and a delete only marks it deleted.
/// </summary>
public class TunnelPositioningInfo : CreateUpdateTunnelPositioningInfoDto, ISoftDelete
{
    public Guid Id { get; set; }

    public DateTime CreationTime { get; set; }

    public DateTime? LastModificationTime { get; set; }

    public bool IsDeleted { get; set; }

    public DateTime? DeletionTime { get; set; }
}

public class TunnelPositioningProjectInfo : CreateTunnelPositioningProjectInfoDto
{
    public Guid Id { get; set; }
}

public class TunnelPositioningDistance : CreateTunnelPositioningDistanceDto
{
    public Guid Id { get; set; }
}

public class TunnelPositioningCar : CreateTunnelPositioningCarDto
{
    public Guid Id { get; set; }

    public TunnelPositioningInfo Info { get; set; } = null!;
}

public class TunnelPositioningLabel : CreateTunnelPositioningLabelDto
{
    public Guid Id { get; set; }

    public TunnelPositioningInfo Info { get; set; } = null!;
}

public class TunnelPositioningMenber : CreateTunnelPositioningMenberDto
{
    public Guid Id { get; set; }

    public TunnelPositioningInfo Info { get; set; } = null!;
}

public class TunnelPositioningDailyProgress : CreateTunnelPositioningDailyProgressDto
{
    public Guid Id { get; set; }

    public TunnelPositioningInfo Info { get; set; } = null!;
}
