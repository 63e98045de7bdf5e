/*
 * Tests the tunnel service in the hosted back end: create, read, paged and sorted lists, update
 * and delete. It also covers the unpaged list that leaves deleted tunnels out, and reading project
 * info and distance through the tunnel. The last test covers the project info service's filters.
 * Each test starts on the empty database that HostTestBase gives it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zalvotia.Ics.TunnelPositioning.Infos;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Tests;

public class InfoAppServiceTests : HostTestBase
{
    private ITunnelPositioningInfoAppService Infos => Get<ITunnelPositioningInfoAppService>();

    [Fact]
    public async Task Tunnel_is_created_read_listed_updated_and_deleted()
    {
        var created = await Infos.CreateAsync(new() { Name = "North", Length = 100 });
        await CreateTunnelAsync("South");
        await CreateTunnelAsync("East");

        Assert.NotEqual(default, created.CreationTime);
        Assert.Equal(100, (await Infos.GetAsync(created.Id)).Length);

        // "th" matches "North" and "South" but not "East", so TotalCount is 2. Sorted by name
        // descending they are South and North, so one result gives South.
        var page = await Infos.GetListAsync(new TunnelPositioningInfoGetListInput { Name = "th", Sorting = "Name desc", MaxResultCount = 1 });
        Assert.Equal(2, page.TotalCount);
        Assert.Equal("South", Assert.Single(page.Items).Name);
        // MaxResultCount keeps its default of 10 here, so skipping one leaves only North.
        page = await Infos.GetListAsync(new TunnelPositioningInfoGetListInput { Name = "th", Sorting = "Name desc", SkipCount = 1 });
        Assert.Equal("North", Assert.Single(page.Items).Name);

        var updated = await Infos.UpdateAsync(created.Id, new CreateUpdateTunnelPositioningInfoDto { Name = "North 2", Length = 200 });
        Assert.Equal(("North 2", 200), (updated.Name, updated.Length));
        Assert.NotNull(updated.LastModificationTime);

        await Infos.DeleteAsync(created.Id);
        // A deleted tunnel can no longer be read; the service is expected to throw
        // KeyNotFoundException.
        await Assert.ThrowsAsync<KeyNotFoundException>(() => Infos.GetAsync(created.Id));
    }

    [Fact]
    public async Task All_tunnels_are_listed_unpaged_and_deleted_ones_left_out()
    {
        for (var i = 0; i < 12; i++)
        {
            await CreateTunnelAsync("Tunnel " + i);
        }
        var deleted = await CreateTunnelAsync("Deleted");
        await Infos.DeleteAsync(deleted);

        Assert.Equal(12, (await Infos.GetAllListAsync()).Items.Count);
        // TotalCount counts every match even though the default page of 10 holds fewer than the 12
        // tunnels, and the deleted one is excluded from both counts.
        Assert.Equal(12, (await Infos.GetListAsync(new TunnelPositioningInfoGetListInput())).TotalCount);
        Assert.DoesNotContain((await Infos.GetAllListAsync()).Items, t => t.Id == deleted);
    }

    [Fact]
    public async Task Project_info_and_distance_are_read_through_the_tunnel()
    {
        var tunnel = await CreateTunnelAsync("North");
        // Project info and distance are created through their own services, keyed by InfoId, and
        // the tunnel service must find them from the tunnel's id.
        await Get<ITunnelPositioningProjectInfoAppService>().CreateAsync(
            new CreateTunnelPositioningProjectInfoDto { InfoId = tunnel, Length = 900, DesignUnit = "Design Co" });
        await Get<ITunnelPositioningDistanceAppService>().CreateAsync(
            new CreateTunnelPositioningDistanceDto { InfoId = tunnel, IsReverse = true, LeftDistanceZZM_EC = 15, RightDistanceZZM_EC = 25 });

        Assert.Equal("Design Co", (await Infos.GetProjectInfoAsync(tunnel)).DesignUnit);
        Assert.Equal(15, (await Infos.GetDistanceAsync(tunnel)).LeftDistanceZZM_EC);
        var read = await Infos.GetAsync(tunnel);
        // Reading the tunnel also carries the distance's fields, with the values just created.
        Assert.Equal((true, 15, 25), (read.IsReverse, read.LeftDistanceZZM_EC, read.RightDistanceZZM_EC));
        // A tunnel id with no distance record throws KeyNotFoundException.
        await Assert.ThrowsAsync<KeyNotFoundException>(() => Infos.GetDistanceAsync(Guid.NewGuid()));
    }

    [Fact]
    public async Task Project_info_filters_by_exact_values_bounds_and_unit_names()
    {
        var projects = Get<ITunnelPositioningProjectInfoAppService>();
        // No tunnel is created for this id; project info is stored under it directly.
        var tunnelId = Guid.NewGuid();
        await projects.CreateAsync(new CreateTunnelPositioningProjectInfoDto
            { InfoId = tunnelId, Length = 900, Cost = 1.5f, StartTime = new DateTime(2026, 1, 1), EndTime = new DateTime(2026, 6, 1), SurveyUnit = "Survey Co" });
        await projects.CreateAsync(new CreateTunnelPositioningProjectInfoDto
            { InfoId = Guid.NewGuid(), Length = 800, Cost = 2.5f, StartTime = new DateTime(2025, 1, 1), EndTime = new DateTime(2026, 12, 1), SurveyUnit = "Other" });

        async Task<int> CountAsync(TunnelPositioningProjectInfoGetListInput input) => (int)(await projects.GetListAsync(input)).TotalCount;

        Assert.Equal(1, await CountAsync(new() { InfoId = tunnelId }));
        Assert.Equal(1, await CountAsync(new() { Length = 800 }));
        Assert.Equal(1, await CountAsync(new() { Cost = 1.5f }));
        // 2025-06-01 lies between the two start dates, so exactly one record falls on each side of
        // this bound.
        Assert.Equal(1, await CountAsync(new() { StartTime = new DateTime(2025, 6, 1) }));
        // 2026-07-01 likewise lies between the two end dates, 2026-06-01 and 2026-12-01.
        Assert.Equal(1, await CountAsync(new() { EndTime = new DateTime(2026, 7, 1) }));
        // "vey" is part of "Survey Co" only, so unit names are matched by substring.
        Assert.Equal(1, await CountAsync(new() { SurveyUnit = "vey" }));
        // An input with no filters set matches both records.
        Assert.Equal(2, await CountAsync(new()));
    }
}
