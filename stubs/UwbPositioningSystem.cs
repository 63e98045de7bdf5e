// Stand-in for the UWB positioning system (its devices and their server), which is not rebuilt: the
// nodes of each UWB client and the position samples are read from configuration section "Uwb",
// as "Nodes": [ { "ClientId", "Name" } ] and "Samples": [ { "ClientId", "EmployeeId", "X", "Y", "RecordTime" } ].
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Configuration;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Uwb.Clients.Dtos;

namespace Zalvotia.Ics.Uwb;

/// <summary>
/// One position of a tag, as a UWB client recorded it.
/// </summary>
public class UwbPositionSample
{
    public Guid ClientId { get; set; }

    public Guid? EmployeeId { get; set; }

    public int X { get; set; }

    public int Y { get; set; }

    public DateTime RecordTime { get; set; }
}

public class UwbPositioningSystem(IConfiguration configuration) : ITransientDependency
{
    public List<UwbClientNodeDto> GetNodes()
    {
        return configuration.GetSection("Uwb:Nodes").Get<List<UwbClientNodeDto>>() ?? new();
    }

    public List<UwbPositionSample> GetSamples()
    {
        return configuration.GetSection("Uwb:Samples").Get<List<UwbPositionSample>>() ?? new();
    }
}
