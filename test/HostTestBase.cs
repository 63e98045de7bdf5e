using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Xunit;
using Zalvotia.Ics.TunnelPositioning.Infos;

namespace Zalvotia.Ics.TunnelPositioning.Tests;

/// <summary>
/// Starts the back end's module on its own SQLite database in memory, kept alive by one open connection.
/// </summary>
public abstract class HostTestBase : IAsyncLifetime
{
    /// <summary>
    /// Shared cache lets every connection the host opens see the same in-memory database, and the
    /// random name keeps each test's database apart.
    /// </summary>
    private readonly string _connectionString = $"Data Source={Guid.NewGuid()};Mode=Memory;Cache=Shared";
    private SqliteConnection _keepAlive = null!;
    private IAbpApplicationWithInternalServiceProvider _application = null!;
    private IServiceScope _scope = null!;

    protected virtual Dictionary<string, string?> Settings => new();

    protected T Get<T>() where T : notnull => _scope.ServiceProvider.GetRequiredService<T>();

    protected async Task<Guid> CreateTunnelAsync(string name)
    {
        return (await Get<ITunnelPositioningInfoAppService>().CreateAsync(new() { Name = name })).Id;
    }

    public async Task InitializeAsync()
    {
        _keepAlive = new SqliteConnection(_connectionString);
        // An in-memory database lives only while a connection to it is open, so this one opens
        // before the host starts and is closed last.
        _keepAlive.Open();
        var settings = Settings;
        // Settings builds a new dictionary on each read, so it is read once and the connection
        // string is added to that copy.
        settings["ConnectionStrings:Default"] = _connectionString;
        _application = await TestApplication.StartAsync<TunnelPositioningHttpApiHostModule>(settings);
        _scope = _application.ServiceProvider.CreateScope();
    }

    public Task DisposeAsync()
    {
        // The scope goes before the application that made it, and the database goes last.
        _scope.Dispose();
        _application.Dispose();
        _keepAlive.Dispose();
        return Task.CompletedTask;
    }
}
