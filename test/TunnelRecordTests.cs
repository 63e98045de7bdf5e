/*
 * Exercises the car, label and member application services against two tunnels, North and South,
 * created fresh in each test. Each test puts one record in each tunnel and checks that the tunnel
 * name and any linked employee come back on the result. It then narrows list queries so exactly
 * one record matches, and finally updates and deletes the North record and checks what remains.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Xunit;
using Zalvotia.Ics.TunnelPositioning.Enums;
using Zalvotia.Ics.TunnelPositioning.Infos;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Tests;

/// <summary>
/// Cars, tags and members, each in two tunnels.
/// </summary>
public class TunnelRecordTests : HostTestBase
{
    private static readonly Guid EmployeeId = Guid.NewGuid();

    /// <summary>
    /// One configured employee; the label test links a tag to this id and expects this name back as
    /// the tag's employee name.
    /// </summary>
    protected override Dictionary<string, string?> Settings => new()
    {
        ["OrganizationUnit:Employees:0:Id"] = EmployeeId.ToString(),
        ["OrganizationUnit:Employees:0:Name"] = "Li Wei"
    };

    [Fact]
    public async Task Cars_are_kept_per_tunnel_and_filtered()
    {
        var cars = Get<ITunnelPositioningCarAppService>();
        // Two tunnels give every per-tunnel query a record it must leave out.
        var (north, south) = (await CreateTunnelAsync("North"), await CreateTunnelAsync("South"));
        var car = await cars.CreateAsync(new() { InfoId = north, Name = "Loader 1", LeftRight = TunnelPositioningLeftRight.Right, CarType = TunnelPositioningCarType.Other });
        // This car sets no side, type or matching name, so each filter below should count only the
        // first car.
        await cars.CreateAsync(new() { InfoId = south, Name = "Truck 2" });

        Assert.Equal("North", car.InfoName);
        Assert.Equal(car.Id, Assert.Single((await cars.GetAllListAsync(north)).Items).Id);
        Assert.Equal(1, (await cars.GetListAsync(new() { InfoId = south })).TotalCount);
        Assert.Equal(1, (await cars.GetListAsync(new() { LeftRight = TunnelPositioningLeftRight.Right })).TotalCount);
        // "Load" is part of "Loader 1" and not of "Truck 2", so a partial name matches.
        Assert.Equal(1, (await cars.GetListAsync(new() { Name = "Load" })).TotalCount);
        Assert.Equal(1, (await cars.GetListAsync(new() { CarType = TunnelPositioningCarType.Other })).TotalCount);

        // The update carries no tunnel id, yet the car stays in North, as the next assertion
        // checks.
        var updated = await cars.UpdateAsync(car.Id, new() { Name = "Loader 3", Position = 40 });
        Assert.Equal(("Loader 3", 40, north), (updated.Name, updated.Position, updated.InfoId));
        await cars.DeleteAsync(car.Id);
        Assert.Empty((await cars.GetAllListAsync(north)).Items);
    }

    [Fact]
    public async Task Labels_show_their_employee_and_move_between_tunnels()
    {
        var labels = Get<ITunnelPositioningLabelAppService>();
        var (north, south) = (await CreateTunnelAsync("North"), await CreateTunnelAsync("South"));
        var label = await labels.CreateAsync(new() { InfoId = north, Code = "T-01", Name = "Tag one", EmployeeId = EmployeeId });
        // The second tag has no employee and has a code ending in "02", so it is the only one the
        // code filter below should match.
        await labels.CreateAsync(new() { InfoId = south, Code = "T-02", Name = "Tag two" });

        Assert.Equal(("Li Wei", EmployeeId), (label.EmployeeName, label.EmployeeInfo.Id));
        Assert.Single((await labels.GetAllListAsync(north)).Items);
        Assert.Equal(1, (await labels.GetListAsync(new() { InfoId = north })).TotalCount);
        Assert.Equal(1, (await labels.GetListAsync(new() { Code = "02" })).TotalCount);
        Assert.Equal(1, (await labels.GetListAsync(new() { Name = "one" })).TotalCount);
        Assert.Equal(1, (await labels.GetListAsync(new() { EmployeeId = EmployeeId })).TotalCount);

        // The update omits the employee id, so the moved tag reports no employee name, and South
        // then holds both tags.
        var moved = await labels.UpdateAsync(label.Id, new() { InfoId = south, Code = "T-01", Name = "Tag one" });
        Assert.Equal(("South", null), (moved.InfoName, moved.EmployeeName));
        Assert.Equal(2, (await labels.GetAllListAsync(south)).Items.Count);
        await labels.DeleteAsync(label.Id);
        Assert.Single((await labels.GetAllListAsync(south)).Items);
    }

    [Fact]
    public async Task Members_need_a_name_and_code_and_are_filtered_by_either()
    {
        var menbers = Get<ITunnelPositioningMenberAppService>();
        var (north, south) = (await CreateTunnelAsync("North"), await CreateTunnelAsync("South"));
        var menber = await menbers.CreateAsync(new() { InfoId = north, Name = "Fan", Code = "F-1", MenberType = TunnelPositioningMenberType.Other });
        await menbers.CreateAsync(new() { InfoId = south, Name = "Pump", Code = "P-1" });

        // Creating with an empty name and updating without a code both fail validation, so both
        // fields are required on either call.
        await Assert.ThrowsAsync<ValidationException>(() => menbers.CreateAsync(new() { InfoId = north, Name = "", Code = "X" }));
        await Assert.ThrowsAsync<ValidationException>(() => menbers.UpdateAsync(menber.Id, new() { Name = "Fan" }));
        Assert.Equal("North", Assert.Single((await menbers.GetAllListAsync(north)).Items).InfoName);
        Assert.Equal(1, (await menbers.GetListAsync(new() { InfoId = south })).TotalCount);
        Assert.Equal(1, (await menbers.GetListAsync(new() { MenberType = TunnelPositioningMenberType.Other })).TotalCount);
        // Filter matches on name or code: "Pu" finds the pump by name, and "F-" finds the fan by
        // its code "F-1".
        Assert.Equal(1, (await menbers.GetListAsync(new() { Filter = "Pu" })).TotalCount);
        Assert.Equal(1, (await menbers.GetListAsync(new() { Filter = "F-" })).TotalCount);

        // An update that gives both name and code succeeds.
        Assert.Equal("Fan 2", (await menbers.UpdateAsync(menber.Id, new() { Name = "Fan 2", Code = "F-1" })).Name);
        await menbers.DeleteAsync(menber.Id);
        Assert.Empty((await menbers.GetAllListAsync(north)).Items);
    }
}
