/*
 * Starts the host: registers the ABP module tree, builds the app, initializes the modules (which
 * creates the database schema), then maps the routes and serves.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.TunnelPositioning;

var builder = WebApplication.CreateBuilder(args);
var application = await builder.Services.AddApplicationAsync<TunnelPositioningHttpApiHostModule>();
var app = builder.Build();
await application.InitializeAsync(app.Services);
app.MapTunnelPositioning();
await app.RunAsync();
