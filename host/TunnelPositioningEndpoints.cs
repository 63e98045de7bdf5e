/*
 * Exposes each app service over minimal-API routes. One middleware turns the services' validation
 * and lookup exceptions into problem responses, and MapCrud gives every entity the same five
 * routes under its own group. The extra per-service reads are added to the groups MapCrud returns.
 * Services are resolved from DI per request, and list and UWB-record inputs are bound from the
 * query string by BindQuery rather than by the framework.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Configuration;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.TunnelPositioning.Infos;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

namespace Zalvotia.Ics.TunnelPositioning;

/// <summary>
/// The HTTP routes of the app services, under api/tunnelPositioning/. A validation error answers
/// 400 and an unknown id 404.
/// </summary>
public static class TunnelPositioningEndpoints
{
    public static void MapTunnelPositioning(this WebApplication app)
    {
        // Wraps the handlers of every route; exceptions other than these two pass through
        // unchanged.
        app.Use(async (context, next) =>
        {
            try
            {
                await next(context);
            }
            catch (ValidationException e)
            {
                // ValidationException comes from Validator.ValidateObject in the create and update
                // methods of the CRUD base.
                await Results.Problem(e.Message, statusCode: StatusCodes.Status400BadRequest).ExecuteAsync(context);
            }
            catch (KeyNotFoundException e)
            {
                await Results.Problem(e.Message, statusCode: StatusCodes.Status404NotFound).ExecuteAsync(context);
            }
        });

        // Every id route has the :guid constraint, so literal segments such as all-list and
        // uwb-record-list never match it.
        var info = app.MapCrud<ITunnelPositioningInfoAppService, TunnelPositioningInfoDto, TunnelPositioningInfoGetListInput,
            CreateUpdateTunnelPositioningInfoDto, CreateUpdateTunnelPositioningInfoDto>("info");
        info.MapGet("all-list", (ITunnelPositioningInfoAppService service) => service.GetAllListAsync());
        info.MapGet("{id:guid}/project-info", (Guid id, ITunnelPositioningInfoAppService service) => service.GetProjectInfoAsync(id));
        info.MapGet("{id:guid}/distance", (Guid id, ITunnelPositioningInfoAppService service) => service.GetDistanceAsync(id));
        info.MapGet("{id:guid}/all-node-list", (Guid id, ITunnelPositioningInfoAppService service) => service.GetAllNodeListAsync(id));
        // A complex parameter would be bound from the request body, so the UWB-record filter is
        // bound from the query string by hand.
        info.MapGet("uwb-record-list", (HttpRequest request, ITunnelPositioningInfoAppService service) =>
            service.GetUwbRecordListAsync(BindQuery<TunnelPositioningInfoGetUwbRecordListRequestDto>(request)));

        app.MapCrud<ITunnelPositioningProjectInfoAppService, TunnelPositioningProjectInfoDto, TunnelPositioningProjectInfoGetListInput,
            CreateTunnelPositioningProjectInfoDto, UpdateTunnelPositioningProjectInfoDto>("project-info");
        app.MapCrud<ITunnelPositioningDistanceAppService, TunnelPositioningDistanceDto, TunnelPositioningDistanceGetListInput,
            CreateTunnelPositioningDistanceDto, UpdateTunnelPositioningDistanceDto>("distance");

        // infoId is not in the route, so it is read from the query string. Being a non-nullable
        // Guid, a missing or malformed value fails binding with 400 before the service runs.
        app.MapCrud<ITunnelPositioningCarAppService, TunnelPositioningCarDto, TunnelPositioningCarGetListInput,
                CreateTunnelPositioningCarDto, UpdateTunnelPositioningCarDto>("car")
            .MapGet("all-list", (Guid infoId, ITunnelPositioningCarAppService service) => service.GetAllListAsync(infoId));
        app.MapCrud<ITunnelPositioningLabelAppService, TunnelPositioningLabelDto, TunnelPositioningLabelGetListInput,
                CreateTunnelPositioningLabelDto, UpdateTunnelPositioningLabelDto>("label")
            .MapGet("all-list", (Guid infoId, ITunnelPositioningLabelAppService service) => service.GetAllListAsync(infoId));
        app.MapCrud<ITunnelPositioningMenberAppService, TunnelPositioningMenberDto, TunnelPositioningMenberGetListInput,
                CreateTunnelPositioningMenberDto, UpdateTunnelPositioningMenberDto>("menber")
            .MapGet("all-list", (Guid infoId, ITunnelPositioningMenberAppService service) => service.GetAllListAsync(infoId));

        var dailyProgress = app.MapCrud<ITunnelPositioningDailyProgressAppService, TunnelPositioningDailyProgressDto, TunnelPositioningDailyProgressGetListInput,
            CreateTunnelPositioningDailyProgressDto, UpdateTunnelPositioningDailyProgressDto>("daily-progress");
        // Both reports take infoId from the query string, like the all-list routes.
        dailyProgress.MapGet("monthly-report", (Guid infoId, ITunnelPositioningDailyProgressAppService service) => service.GetMonthlyReportAsync(infoId));
        dailyProgress.MapGet("number-report", (Guid infoId, ITunnelPositioningDailyProgressAppService service) => service.GetNumberReportAsync(infoId));
    }

    /// <summary>
    /// GET {id}, GET with the list input from the query string, POST, PUT {id} and DELETE {id}.
    /// </summary>
    public static RouteGroupBuilder MapCrud<TService, TDto, TGetListInput, TCreateInput, TUpdateInput>(this IEndpointRouteBuilder endpoints, string name)
        where TService : ICrudAppService<TDto, Guid, TGetListInput, TCreateInput, TUpdateInput>
        where TGetListInput : new()
    {
        // The group is returned so callers can add routes beside the five standard ones.
        var group = endpoints.MapGroup($"api/{TunnelPositioningRemoteServiceConsts.ModuleName}/{name}");
        group.MapGet("{id:guid}", (Guid id, TService service) => service.GetAsync(id));
        // The list input is built from the query string; for example,
        // ?SkipCount=20&MaxResultCount=10 gives the third page of ten.
        group.MapGet("", (HttpRequest request, TService service) => service.GetListAsync(BindQuery<TGetListInput>(request)));
        // Create and update inputs are read from the JSON body.
        group.MapPost("", (TCreateInput input, TService service) => service.CreateAsync(input));
        group.MapPut("{id:guid}", (Guid id, TUpdateInput input, TService service) => service.UpdateAsync(id, input));
        group.MapDelete("{id:guid}", (Guid id, TService service) => service.DeleteAsync(id));
        return group;
    }

    /// <summary>
    /// Binds an input from the query string by property name; what the query leaves out keeps its default.
    /// </summary>
    public static T BindQuery<T>(HttpRequest request) where T : new()
    {
        // Each query key becomes a configuration key, and the configuration binder sets the
        // property of that name, matching case-insensitively and converting the text to the
        // property's type. A key given twice arrives as its values joined by commas. With no keys
        // at all, Get returns null and a fresh T is used.
        return new ConfigurationBuilder()
            .AddInMemoryCollection(request.Query.Select(q => KeyValuePair.Create(q.Key, (string?)q.Value.ToString())))
            .Build()
            .Get<T>() ?? new T();
    }
}
