/*
 * Runs the daily progress service in the hosted back end on the fresh database that HostTestBase
 * gives each test. It checks create, filter, update and delete, and then the number and monthly
 * reports of one tunnel. Each report is checked against records that another tunnel also has on
 * the same days, so mixing tunnels would change the sums.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zalvotia.Ics.TunnelPositioning.Infos;

namespace Zalvotia.Ics.TunnelPositioning.Tests;

public class DailyProgressTests : HostTestBase
{
    private ITunnelPositioningDailyProgressAppService Progress => Get<ITunnelPositioningDailyProgressAppService>();

    [Fact]
    public async Task Progress_is_recorded_filtered_updated_and_deleted()
    {
        var north = await CreateTunnelAsync("North");
        var south = await CreateTunnelAsync("South");
        // North gets 3 left and 4 right at 8:00 today; south gets 5 left yesterday, so each filter
        // below must leave exactly one record.
        var record = await Progress.CreateAsync(new() { InfoId = north, Date = DateTime.Today.AddHours(8), LeftProgress = 3, RightProgress = 4 });
        await Progress.CreateAsync(new() { InfoId = south, Date = DateTime.Today.AddDays(-1), LeftProgress = 5 });

        Assert.Equal("North", record.InfoName);
        Assert.Equal(record.Id, Assert.Single((await Progress.GetListAsync(new() { InfoId = north })).Items).Id);
        // A time of 20:00 still matches the 8:00 record and not yesterday's, so the test expects
        // the date filter to compare calendar days.
        Assert.Equal(record.Id, Assert.Single((await Progress.GetListAsync(new() { Date = DateTime.Today.AddHours(20) })).Items).Id);

        // Only the progress values are sent, and the next line expects the tunnel and date to be
        // kept.
        var updated = await Progress.UpdateAsync(record.Id, new() { LeftProgress = 6, RightProgress = 7 });
        Assert.Equal((6, 7, north, record.Date), (updated.LeftProgress, updated.RightProgress, updated.InfoId, updated.Date));
        await Progress.DeleteAsync(record.Id);
        Assert.Equal(0, (await Progress.GetListAsync(new() { InfoId = north })).TotalCount);
    }

    /// <summary>
    /// Records today, on this week's Monday, on the first of this month and the first of last month,
    /// and one of another tunnel; Monday and the first may fall on today or outside the month or week.
    /// </summary>
    [Fact]
    public async Task Reports_sum_each_period_of_one_tunnel()
    {
        var north = await CreateTunnelAsync("North");
        var south = await CreateTunnelAsync("South");
        var today = DateTime.Today;
        // DayOfWeek counts Sunday as 0, so (d + 6) % 7 gives the days since Monday: Monday gives
        // 0, Sunday 6, Wednesday (3) gives 2.
        var monday = today.AddDays(-(((int)today.DayOfWeek + 6) % 7));
        var first = new DateTime(today.Year, today.Month, 1);
        // Each left value is its own decimal digit, so every sum shows which records were counted;
        // each right value is twice the left.
        foreach (var (date, left) in new[] { (today.AddHours(9), 1), (today.AddHours(17), 2), (monday, 10), (first, 100), (first.AddMonths(-1), 1000) })
        {
            await Progress.CreateAsync(new() { InfoId = north, Date = date, LeftProgress = left, RightProgress = 2 * left });
        }
        await Progress.CreateAsync(new() { InfoId = south, Date = today, LeftProgress = 10000 });

        var numbers = await Progress.GetNumberReportAsync(north);
        // All: 1 + 2 + 10 + 100 + 1000 = 1113 and twice that on the right; south's 10000 is left
        // out.
        Assert.Equal((1113, 2226), (numbers.LeftAll, numbers.RightAll));
        // Month: today's 3 plus the first's 100 gives 103, plus Monday's 10 when Monday lies in
        // this month. Last month's 1000 never counts.
        Assert.Equal(103 + (monday >= first ? 10 : 0), numbers.LeftMonth);
        // Week: 3 + 10 = 13, plus the first's 100 when it falls on or after Monday. Last month's
        // first lies at least 28 days back, so it never counts.
        Assert.Equal(13 + (first >= monday ? 100 : 0), numbers.LeftWeek);
        // The 9:00 and 17:00 records give 3; Monday's or the first's midnight record adds 10 or
        // 100 when that day is today.
        Assert.Equal(3 + (monday == today ? 10 : 0) + (first == today ? 100 : 0), numbers.LeftToday);
        Assert.Equal(2 * numbers.LeftToday, numbers.RightToday);

        var monthly = (await Progress.GetMonthlyReportAsync(north)).Items;
        // Matching its own distinct sorted dates means the entries have unique dates in ascending
        // order; the next lines expect one entry per day, summing to the month's figures.
        Assert.Equal(monthly.Select(e => e.Date).Distinct().Order(), monthly.Select(e => e.Date));
        Assert.All(monthly, e => Assert.Equal((today.Year, today.Month), (e.Date.Year, e.Date.Month)));
        Assert.Equal(numbers.LeftMonth, monthly.Sum(e => e.LeftProgress));
        Assert.Equal(numbers.LeftToday, monthly.Single(e => e.Date == today).LeftProgress);
    }
}
