using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;

namespace Zalvotia.Ics.TunnelPositioning;

/// <summary>
/// The back end: the app services of this assembly, registered by convention, on a SQLite database
/// named by ConnectionStrings:Default, whose schema is created at start when it is missing.
/// </summary>
[DependsOn(typeof(TunnelPositioningApplicationContractsModule))]
public class TunnelPositioningHttpApiHostModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var connectionString = context.Services.GetConfiguration().GetConnectionString("Default");
        context.Services.AddDbContext<TunnelPositioningDbContext>(options => options.UseSqlite(connectionString));
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        scope.ServiceProvider.GetRequiredService<TunnelPositioningDbContext>().Database.EnsureCreated();
    }
}
