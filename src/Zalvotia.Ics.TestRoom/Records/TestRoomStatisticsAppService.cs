/*
 * Builds dashboard figures for Y, W and K records. Each kind is first projected to one common
 * shape and, if a group is given, narrowed to machines whose code belongs to that group's clients.
 * One week of time and state rows is then loaded to count today and each day, and a second query
 * takes the newest records.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Services;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.TestRoom.Clients;
using Zalvotia.Ics.TestRoom.EntityFrameworkCore;
using Zalvotia.Ics.TestRoom.Enums;
using Zalvotia.Ics.TestRoom.Records.Dtos;

namespace Zalvotia.Ics.TestRoom.Records;

public interface ITestRoomStatisticsAppService : IApplicationService
{
    /// <summary>
    /// Per kind: today's count and pass rate, the counts of the last 7 days and the latest records;
    /// with a group, only the records of that group's clients.
    /// </summary>
    Task<TestRoomStatisticsDto> GetAsync(Guid? groupId = null, int latestCount = 5);
}

public class TestRoomStatisticsAppService(TestRoomDbContext db) : ITestRoomStatisticsAppService, ITransientDependency
{
    public virtual async Task<TestRoomStatisticsDto> GetAsync(Guid? groupId = null, int latestCount = 5)
    {
        // The three awaits run one after another; a DbContext allows only one operation at a time,
        // so they must not be started in parallel.
        return new TestRoomStatisticsDto
        {
            Y = await GetKindAsync(db.YRecords.Select(r => new TestRoomLatestRecordDto { Id = r.Id, Machine = r.Machine, RecordTime = r.RecordTime, State = r.State }),
                db.YClients, groupId, latestCount),
            W = await GetKindAsync(db.WRecords.Select(r => new TestRoomLatestRecordDto { Id = r.Id, Machine = r.Machine, RecordTime = r.RecordTime, State = r.State }),
                db.WClients, groupId, latestCount),
            K = await GetKindAsync(db.KRecords.Select(r => new TestRoomLatestRecordDto { Id = r.Id, Machine = r.DeviceNo, RecordTime = r.RecordTime, State = r.State }),
                db.KClients, groupId, latestCount)
        };
    }

    private static async Task<TestRoomKindStatisticsDto> GetKindAsync<TClient>(IQueryable<TestRoomLatestRecordDto> records,
        IQueryable<TClient> clients, Guid? groupId, int latestCount) where TClient : TestRoomClient
    {
        if (groupId.HasValue)
        {
            // codes stays an unrun query, so Contains becomes a subquery inside the record query.
            // A group with no clients leaves no records, and every count comes out zero.
            var codes = clients.Where(c => c.GroupId == groupId).Select(c => c.Code);
            records = records.Where(r => codes.Contains(r.Machine));
        }

        var today = DateTime.Today;
        // With today as day D, firstDay is D-6 and tomorrow is D+1. The half-open range from D-6
        // up to D+1 therefore holds seven whole days, measured by the server's local clock.
        var firstDay = today.AddDays(-6);
        var tomorrow = today.AddDays(1);
        var week = await records.Where(r => r.RecordTime >= firstDay && r.RecordTime < tomorrow)
            .Select(r => new { r.RecordTime, r.State }).ToListAsync();
        var todays = week.Where(r => r.RecordTime >= today).ToList();
        var ok = todays.Count(r => r.State == WRecordState.OK);
        // Example: 8 records today, of which 6 are OK, 1 is Er and 1 is in another state, give
        // TodayCount 8 and TodayPassRate 6/7, about 0.857. With no OK or Er record the rate is
        // null, not 0.
        var judged = ok + todays.Count(r => r.State == WRecordState.Er);
        return new TestRoomKindStatisticsDto
        {
            TodayCount = todays.Count,
            TodayPassRate = judged == 0 ? null : (double)ok / judged,
            Last7Days = Enumerable.Range(0, 7).Select(i => firstDay.AddDays(i))
                .Select(day => new TestRoomDayCountDto { Date = day, Count = week.Count(r => r.RecordTime.Date == day) }).ToList(),
            Latest = await records.OrderByDescending(r => r.RecordTime).Take(latestCount).ToListAsync()
        };
    }
}
