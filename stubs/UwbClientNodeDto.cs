// Stand-in for the Uwb module's client node DTO: one node of a UWB client (a tunnel bore's positioning system).
using System;

namespace Zalvotia.Ics.Uwb.Clients.Dtos;

[Serializable]
public class UwbClientNodeDto
{
    public Guid ClientId { get; set; }

    public string Name { get; set; } = null!;
}
