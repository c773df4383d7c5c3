/*
 * Checks the test-room statistics for Y, W and K records: today's count and pass rate, a seven-day
 * series and the newest records, first across all clients and then limited to one client group.
 * The group limit works through the clients, matched on their Code against a record's Machine or
 * DeviceNo, so records of Y2 (no group) and K2 (no client) drop out.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zalvotia.Ics.TestRoom.Clients;
using Zalvotia.Ics.TestRoom.Enums;
using Zalvotia.Ics.TestRoom.Records;

namespace Zalvotia.Ics.TestRoom.Tests.Core;

public class StatisticsTests : TestRoomCoreTestBase
{
    [Fact]
    public async Task Statistics_count_today_and_the_last_7_days_and_can_keep_to_one_group()
    {
        var today = DateTime.Today;
        var group = new ClientGroup { Id = Guid.NewGuid(), Name = "G" };
        // Places each record at a whole number of minutes from today's midnight, so every expected
        // count below can be traced from those minutes.
        YRecord Y(string machine, int minutes, WRecordState state) => new() { Machine = machine, RecordTime = today.AddMinutes(minutes), State = state };
        Seed(group, new YClient { Code = "Y1", GroupId = group.Id }, new YClient { Code = "Y2" }, new KClient { Code = "K1", GroupId = group.Id },
            Y("Y1", 1, WRecordState.OK), Y("Y1", 2, WRecordState.OK), Y("Y1", 3, WRecordState.Er), Y("Y1", 4, WRecordState.UnJudge), Y("Y2", 5, WRecordState.Er),
            Y("Y1", -1, WRecordState.OK), Y("Y1", -6 * 1440, WRecordState.Er), Y("Y1", -6 * 1440 - 1, WRecordState.OK),
            new KRecord { DeviceNo = "K1", RecordTime = today, State = WRecordState.Report }, new KRecord { DeviceNo = "K2", RecordTime = today });
        var service = Get<ITestRoomStatisticsAppService>();

        var all = await service.GetAsync(latestCount: 3);
        var grouped = await service.GetAsync(group.Id);

        // Five Y records today include two OK, two Er and one UnJudge; a rate of 2/4 = 0.5 rather
        // than 2/5 shows that UnJudge is left out of the rate.
        Assert.Equal((5, 0.5), (all.Y.TodayCount, all.Y.TodayPassRate));
        // Oldest day first: minute -1 is 23:59 yesterday (slot 5), minute -6*1440 is the first
        // instant of day -6 (slot 0), and one minute earlier falls outside the window.
        Assert.Equal(new[] { 1, 0, 0, 0, 0, 1, 5 }, all.Y.Last7Days.Select(d => d.Count));
        Assert.Equal(today.AddDays(-6), all.Y.Last7Days[0].Date);
        // latestCount 3 gives the newest first: Y2 at minute 5, then Y1 at minutes 4 and 3.
        Assert.Equal(new[] { "Y2", "Y1", "Y1" }, all.Y.Latest.Select(r => r.Machine));
        // With no W records the rate is null rather than a division by zero.
        Assert.Equal((0, null), (all.W.TodayCount, all.W.TodayPassRate));
        Assert.Equal(2, all.K.TodayCount);

        // Only Y1 belongs to the group, so Y2's Er record drops out, leaving OK, OK, Er and
        // UnJudge: four records and a rate of 2/3.
        Assert.Equal((4, 2 / 3.0), (grouped.Y.TodayCount, grouped.Y.TodayPassRate));
        Assert.Equal(new[] { 1, 0, 0, 0, 0, 1, 4 }, grouped.Y.Last7Days.Select(d => d.Count));
        // Only K1 belongs to the group; its lone Report record gives a null rate, so Report counts
        // as neither pass nor fail.
        Assert.Equal((1, null, "K1"), (grouped.K.TodayCount, grouped.K.TodayPassRate, grouped.K.Latest.Single().Machine));
    }
}
