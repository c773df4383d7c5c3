/*
 * Checks that the W-record list applies every criterion it is given and none it is not given. Each
 * seeded record departs from the baseline built by W in exactly one field, so only "match" passes
 * the full query, while a query that sets no criteria returns all eight records.
 */
using System;
using System.Threading.Tasks;
using Xunit;
using Zalvotia.Ics.TestRoom.Enums;
using Zalvotia.Ics.TestRoom.Records;
using Zalvotia.Ics.TestRoom.Records.Dtos;

namespace Zalvotia.Ics.TestRoom.Tests.Core;

public class RecordTests : TestRoomCoreTestBase
{
    private static readonly DateTime Day = new(2024, 5, 10);

    private static WRecord W(string label, Action<WRecord>? change = null)
    {
        var record = new WRecord
        {
            Id = Guid.NewGuid(), Standard = label, Machine = "M1", GroupNo = "G-100", State = WRecordState.OK, MaterialType = "HRB400",
            RecordTime = Day.AddHours(15), StartTime = Day.AddHours(14), EndTime = Day.AddHours(14.5)
        };
        change?.Invoke(record);
        return record;
    }

    [Fact]
    public async Task W_records_are_filtered_by_each_set_criterion_and_by_none_unset()
    {
        // The bounds are traced from Day: "before" at Day-9 minus a minute and "after" at Day+1
        // fall outside, yet "match" at Day 15:00 passes with EndDate = Day, so the end date covers
        // that whole day; starts at 12:59 and ends at 15:01 fall outside the 13:00 to 15:00
        // window.
        Seed(W("match"), W("machine", r => r.Machine = "M12"), W("group", r => r.GroupNo = "G-200"), W("state", r => r.State = WRecordState.Er),
            W("before", r => r.RecordTime = Day.AddDays(-9).AddMinutes(-1)), W("after", r => r.RecordTime = Day.AddDays(1)),
            W("starts early", r => r.StartTime = Day.AddHours(13).AddMinutes(-1)), W("ends late", r => r.EndTime = Day.AddHours(15).AddMinutes(1)));
        var service = Get<IWRecordAppService>();

        // Machine "M1" rejects "M12", so machine must match exactly, while GroupNo "100" accepts
        // "G-100", so group number matches part of the text.
        var filtered = await service.GetListAsync(new WRecordGetListInput
        {
            State = WRecordState.OK, Machine = "M1", GroupNo = "100", BeginDate = Day.AddDays(-9), EndDate = Day,
            StartTime = Day.AddHours(13), EndTime = Day.AddHours(15)
        });
        // MaxResultCount is raised so that paging cannot hide rows; TotalCount of 8 shows that an
        // empty input filters nothing out.
        var all = await service.GetListAsync(new WRecordGetListInput { MaxResultCount = 100 });

        Assert.Equal("match", Assert.Single(filtered.Items).Standard);
        Assert.Equal(8, all.TotalCount);
    }
}
