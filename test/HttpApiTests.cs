/*
 * Starts the back end through Program with WebApplicationFactory, pointing its default connection
 * string at a fresh shared-cache SQLite database in memory. The test calls the routes over HTTP to
 * check query binding and the 404 and 400 answers. The constructor and Dispose run once per test,
 * so each test gets its own database and host.
 */
using System;
using System.Net;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;
using Volo.Abp.Application.Dtos;
using Xunit;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Tests;

/// <summary>
/// The back end as Program.cs starts it, called over HTTP.
/// </summary>
public class HttpApiTests : IDisposable
{
    private const string Api = "api/tunnelPositioning/";
    private readonly string _connectionString = $"Data Source={Guid.NewGuid()};Mode=Memory;Cache=Shared";
    private readonly SqliteConnection _keepAlive;
    private readonly WebApplicationFactory<Program> _factory;

    public HttpApiTests()
    {
        _keepAlive = new SqliteConnection(_connectionString);
        // Kept open for the test's whole life, since the in-memory database disappears once its
        // last connection closes.
        _keepAlive.Open();
        _factory = new WebApplicationFactory<Program>().WithWebHostBuilder(builder =>
            builder.UseSetting("ConnectionStrings:Default", _connectionString));
    }

    [Fact]
    public async Task Routes_bind_the_query_and_answer_400_and_404()
    {
        var client = _factory.CreateClient();
        var created = await client.PostAsJsonAsync(Api + "info", new CreateUpdateTunnelPositioningInfoDto { Name = "North" });
        var tunnel = await created.Content.ReadFromJsonAsync<TunnelPositioningInfoDto>();
        await client.PostAsJsonAsync(Api + "info", new CreateUpdateTunnelPositioningInfoDto { Name = "East" });

        // The name filter "or" matches "North" but not "East", and maxResultCount has to bind from
        // the query for the call to succeed.
        var list = await client.GetFromJsonAsync<PagedResultDto<TunnelPositioningInfoDto>>(Api + "info?name=or&maxResultCount=5");
        Assert.Equal(tunnel!.Id, Assert.Single(list!.Items).Id);
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync(Api + "info/" + Guid.NewGuid())).StatusCode);
        // The tunnel exists but has no project info, which must also give 404.
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync(Api + $"info/{tunnel.Id}/project-info")).StatusCode);
        // An empty Name must be refused with 400.
        var refused = await client.PostAsJsonAsync(Api + "menber", new CreateTunnelPositioningMenberDto { InfoId = tunnel.Id, Name = "", Code = "F-1" });
        Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
    }

    public void Dispose()
    {
        _factory.Dispose();
        _keepAlive.Dispose();
    }
}
