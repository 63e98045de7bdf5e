/*
 * Daily-progress CRUD plus two reports over one tunnel's records: a per-day total for the current
 * month, and left and right totals for all time, this month, this week and today. Both reports
 * take the current month from the server's local date through MonthStart. They load the matching
 * rows and sum them in memory.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public class TunnelPositioningDailyProgressAppService(TunnelPositioningDbContext dbContext)
    : TunnelPositioningCrudAppService<TunnelPositioningDailyProgress, TunnelPositioningDailyProgressDto, TunnelPositioningDailyProgressGetListInput,
        CreateTunnelPositioningDailyProgressDto, UpdateTunnelPositioningDailyProgressDto>(dbContext), ITunnelPositioningDailyProgressAppService
{
    /// <summary>
    /// One entry per date of the current month, with that date's progress summed, ordered by date.
    /// </summary>
    public async Task<ListResultDto<TunnelPositioningDailyProgressMonthlyReportDto>> GetMonthlyReportAsync(Guid infoId)
    {
        // Read once so both bounds come from the same day. The window runs from the 1st of this
        // month up to, but not including, the 1st of the next.
        var monthStart = MonthStart;
        var records = await DbContext.DailyProgresses
            .Where(d => d.InfoId == infoId && d.Date >= monthStart && d.Date < monthStart.AddMonths(1))
            .ToListAsync();
        return new ListResultDto<TunnelPositioningDailyProgressMonthlyReportDto>(records
            .GroupBy(d => d.Date.Date)
            .OrderBy(g => g.Key)
            .Select(g => new TunnelPositioningDailyProgressMonthlyReportDto
            {
                Date = g.Key,
                LeftProgress = g.Sum(d => d.LeftProgress),
                RightProgress = g.Sum(d => d.RightProgress)
            })
            .ToList());
    }

    /// <summary>
    /// Progress summed over all records, this month, this week (from Monday) and today.
    /// </summary>
    public async Task<TunnelPositioningDailyProgressNumberReportDto> GetNumberReportAsync(Guid infoId)
    {
        // All of the tunnel's records are loaded once, since the all-time totals need every row
        // and the other windows are slices of it.
        var records = await DbContext.DailyProgresses.Where(d => d.InfoId == infoId).ToListAsync();
        var today = DateTime.Today;
        var monthStart = MonthStart;
        // Steps back to Monday. Sunday is 0, so (0+6)%7 gives 6 days back; Monday gives 0 and
        // Wednesday gives 2.
        var weekStart = today.AddDays(-(((int)today.DayOfWeek + 6) % 7));

        // Each window is half-open: from is included and to is excluded, so a record at midnight
        // of the next day falls outside.
        int Sum(Func<TunnelPositioningDailyProgress, int> progress, DateTime from, DateTime to) =>
            records.Where(d => d.Date >= from && d.Date < to).Sum(progress);

        return new TunnelPositioningDailyProgressNumberReportDto
        {
            LeftAll = records.Sum(d => d.LeftProgress),
            RightAll = records.Sum(d => d.RightProgress),
            LeftMonth = Sum(d => d.LeftProgress, monthStart, monthStart.AddMonths(1)),
            RightMonth = Sum(d => d.RightProgress, monthStart, monthStart.AddMonths(1)),
            LeftWeek = Sum(d => d.LeftProgress, weekStart, weekStart.AddDays(7)),
            RightWeek = Sum(d => d.RightProgress, weekStart, weekStart.AddDays(7)),
            LeftToday = Sum(d => d.LeftProgress, today, today.AddDays(1)),
            RightToday = Sum(d => d.RightProgress, today, today.AddDays(1))
        };
    }

    private static DateTime MonthStart => new(DateTime.Today.Year, DateTime.Today.Month, 1);

    /// <summary>
    /// Date selects the whole of that day.
    /// </summary>
    protected override IQueryable<TunnelPositioningDailyProgress> ApplyFilter(IQueryable<TunnelPositioningDailyProgress> query, TunnelPositioningDailyProgressGetListInput input)
    {
        return query
            .WhereIf(input.InfoId.HasValue, d => d.InfoId == input.InfoId)
            .WhereIf(input.Date.HasValue, d => d.Date >= input.Date!.Value.Date && d.Date < input.Date.Value.Date.AddDays(1));
    }
}
