/*
 * Project-info CRUD for tunnels, whose list can be filtered by tunnel, length, cost, start and end
 * time, and the five unit names.
 */
using System.Linq;
using Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningProjectInfoAppService(TunnelPositioningDbContext dbContext)
    : TunnelPositioningCrudAppService<TunnelPositioningProjectInfo, TunnelPositioningProjectInfoDto, TunnelPositioningProjectInfoGetListInput,
        CreateTunnelPositioningProjectInfoDto, UpdateTunnelPositioningProjectInfoDto>(dbContext), ITunnelPositioningProjectInfoAppService
{
    /// <summary>
    /// Length and Cost match exactly, StartTime and EndTime bound the project's times, and the unit
    /// names match what they contain.
    /// </summary>
    protected override IQueryable<TunnelPositioningProjectInfo> ApplyFilter(IQueryable<TunnelPositioningProjectInfo> query, TunnelPositioningProjectInfoGetListInput input)
    {
        // Every set input adds one more AND condition. StartTime keeps projects starting on or
        // after it, and EndTime keeps those ending on or before it. For example, with StartTime on
        // day 5 and EndTime on day 50, a project from day 10 to day 40 stays, while one starting
        // on day 3 is dropped.
        return query
            .WhereIf(input.InfoId.HasValue, p => p.InfoId == input.InfoId)
            .WhereIf(input.Length.HasValue, p => p.Length == input.Length)
            .WhereIf(input.Cost.HasValue, p => p.Cost == input.Cost)
            .WhereIf(input.StartTime.HasValue, p => p.StartTime >= input.StartTime)
            .WhereIf(input.EndTime.HasValue, p => p.EndTime <= input.EndTime)
            .WhereIf(!string.IsNullOrEmpty(input.ConstructingUnit), p => p.ConstructingUnit!.Contains(input.ConstructingUnit!))
            .WhereIf(!string.IsNullOrEmpty(input.SurveyUnit), p => p.SurveyUnit!.Contains(input.SurveyUnit!))
            .WhereIf(!string.IsNullOrEmpty(input.DesignUnit), p => p.DesignUnit!.Contains(input.DesignUnit!))
            .WhereIf(!string.IsNullOrEmpty(input.SupervisionUnit), p => p.SupervisionUnit!.Contains(input.SupervisionUnit!))
            .WhereIf(!string.IsNullOrEmpty(input.BuidingUnit), p => p.BuidingUnit!.Contains(input.BuidingUnit!));
    }
}
