using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TunnelPositioning.Tests;

/// <summary>
/// Starts an ABP application on the given startup module, as a host loads it, with the given configuration.
/// </summary>
public static class TestApplication
{
    public static async Task<IAbpApplicationWithInternalServiceProvider> StartAsync<TModule>(Dictionary<string, string?>? settings = null)
        where TModule : IAbpModule
    {
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?> { ["Abp:Telemetry:IsEnabled"] = "false" })
            .AddInMemoryCollection(settings ?? new Dictionary<string, string?>())
            .Build();
        var application = await AbpApplicationFactory.CreateAsync<TModule>(options => options.Services.ReplaceConfiguration(configuration));
        await application.InitializeAsync();
        return application;
    }
}
