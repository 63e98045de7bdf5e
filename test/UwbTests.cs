/*
 * Checks the tunnel info service against configured UWB nodes and position samples. A tunnel lists
 * the nodes of its left and right clients, and a record query returns the samples inside a time
 * window, narrowed by client or employee.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zalvotia.Ics.TunnelPositioning.Infos;

namespace Zalvotia.Ics.TunnelPositioning.Tests;

/// <summary>
/// Three UWB clients with a node each, and four samples of two employees, in configuration.
/// </summary>
public class UwbTests : HostTestBase
{
    private static readonly Guid[] Clients = { Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid() };
    private static readonly Guid Employee = Guid.NewGuid();
    private static readonly DateTime Start = new(2026, 12, 1, 8, 0, 0);

    protected override Dictionary<string, string?> Settings
    {
        get
        {
            var settings = new Dictionary<string, string?>();
            for (var i = 0; i < 3; i++)
            {
                settings[$"Uwb:Nodes:{i}:ClientId"] = Clients[i].ToString();
                settings[$"Uwb:Nodes:{i}:Name"] = "Node " + i;
            }
            // Each tuple holds the sample index, client index and minutes after Start, and the
            // index doubles as X. Sample 2 alone gets a different employee, and sample 3 at 90
            // minutes falls outside the window queried below.
            foreach (var (i, client, minutes) in new[] { (0, 0, 30), (1, 0, 10), (2, 1, 20), (3, 0, 90) })
            {
                settings[$"Uwb:Samples:{i}:ClientId"] = Clients[client].ToString();
                settings[$"Uwb:Samples:{i}:EmployeeId"] = i == 2 ? Guid.NewGuid().ToString() : Employee.ToString();
                settings[$"Uwb:Samples:{i}:X"] = i.ToString();
                settings[$"Uwb:Samples:{i}:RecordTime"] = Start.AddMinutes(minutes).ToString("O");
            }
            return settings;
        }
    }

    [Fact]
    public async Task Tunnel_lists_the_nodes_of_its_two_clients()
    {
        var infos = Get<ITunnelPositioningInfoAppService>();
        var both = await infos.CreateAsync(new() { Name = "North", LeftUwbClientId = Clients[0], RightUwbClientId = Clients[1] });
        var left = await infos.CreateAsync(new() { Name = "South", LeftUwbClientId = Clients[2] });

        // Order sorts the names, so the assertion does not depend on the order in which nodes come
        // back.
        Assert.Equal(new[] { "Node 0", "Node 1" }, (await infos.GetAllNodeListAsync(both.Id)).Items.Select(n => n.Name).Order());
        Assert.Equal("Node 2", Assert.Single((await infos.GetAllNodeListAsync(left.Id)).Items).Name);
        // An unknown tunnel id throws rather than returning an empty list.
        await Assert.ThrowsAsync<KeyNotFoundException>(() => infos.GetAllNodeListAsync(Guid.NewGuid()));
    }

    [Fact]
    public async Task Samples_are_listed_for_a_window_then_narrowed_by_client_and_employee()
    {
        var infos = Get<ITunnelPositioningInfoAppService>();
        async Task<int[]> ListAsync(Guid? client, Guid? employee) => (await infos.GetUwbRecordListAsync(
                new() { StartTime = Start.AddMinutes(10), EndTime = Start.AddMinutes(60), ClientId = client, EmployeeId = employee }))
            .Items.Select(r => r.X).ToArray();

        // The window runs from minute 10 to minute 60. Samples at 10, 20 and 30 minutes give X 1,
        // 2 and 0, so results come in time order and the start bound is inclusive.
        Assert.Equal(new[] { 1, 2, 0 }, await ListAsync(null, null));
        Assert.Equal(new[] { 1, 0 }, await ListAsync(Clients[0], null));
        // Sample 2 has another employee and client 1, so both filters drop it.
        Assert.Equal(new[] { 1, 0 }, await ListAsync(null, Employee));
        Assert.Equal(new[] { 2 }, await ListAsync(Clients[1], null));
    }
}
