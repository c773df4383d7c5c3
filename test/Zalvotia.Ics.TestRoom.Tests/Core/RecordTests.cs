using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zalvotia.Ics.TestRoom.Enums;
using Zalvotia.Ics.TestRoom.Records;
using Zalvotia.Ics.TestRoom.Records.Dtos;
using Zalvotia.Ics.TestRoom.Rules;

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
        Seed(W("match"), W("machine", r => r.Machine = "M12"), W("group", r => r.GroupNo = "G-200"), W("state", r => r.State = WRecordState.Er),
            W("before", r => r.RecordTime = Day.AddDays(-9).AddMinutes(-1)), W("after", r => r.RecordTime = Day.AddDays(1)),
            W("starts early", r => r.StartTime = Day.AddHours(13).AddMinutes(-1)), W("ends late", r => r.EndTime = Day.AddHours(15).AddMinutes(1)));
        var service = Get<IWRecordAppService>();

        var filtered = await service.GetListAsync(new WRecordGetListInput
        {
            State = WRecordState.OK, Machine = "M1", GroupNo = "100", BeginDate = Day.AddDays(-9), EndDate = Day,
            StartTime = Day.AddHours(13), EndTime = Day.AddHours(15)
        });
        var all = await service.GetListAsync(new WRecordGetListInput { MaxResultCount = 100 });

        Assert.Equal("match", Assert.Single(filtered.Items).Standard);
        Assert.Equal(8, all.TotalCount);
    }

    [Fact]
    public async Task Records_of_a_state_are_paged_newest_first()
    {
        Seed(Enumerable.Range(1, 6).Select(i => new YRecord
        {
            TestNo = "T" + i, RecordTime = Day.AddHours(i), State = i % 3 == 0 ? WRecordState.Er : WRecordState.OK
        }).ToArray());

        var page = await Get<IYRecordAppService>().GetListAsync(new RecordGetListInput { State = WRecordState.OK, SkipCount = 1, MaxResultCount = 2 });

        Assert.Equal(4, page.TotalCount);
        Assert.Equal(new[] { "T4", "T2" }, page.Items.Select(r => r.TestNo));
    }

    [Fact]
    public async Task A_W_record_has_its_details_by_index_and_the_rule_named_by_its_material_type()
    {
        var record = W("with rule");
        var other = W("no rule", r => r.MaterialType = "HRB500");
        Seed(record, other, new WRule { Name = "HRB400", MinReL = 400 }, new WRule { Name = "HRB335", MinReL = 335 },
            new WDetail { RecordId = record.Id, Index = 2 }, new WDetail { RecordId = record.Id, Index = 1 }, new WDetail { RecordId = other.Id, Index = 3 });
        var service = Get<IWRecordAppService>();

        Assert.Equal(400, (await service.GetRuleAsync(record.Id))!.MinReL);
        Assert.Null(await service.GetRuleAsync(other.Id));
        Assert.Equal(new[] { 1, 2 }, (await service.GetDetailsAsync(record.Id)).Select(d => d.Index));
    }

    [Fact]
    public async Task Closing_a_K_record_stores_the_handling_and_marks_it_closed()
    {
        var record = new KRecord { State = WRecordState.Report, DeviceNo = "K1", CreatorName = "zhang" };
        var anonymous = new KRecord { CreatorName = "" };
        Seed(record, anonymous);
        var service = Get<IKRecordAppService>();

        await service.CloseAsync(record.Id, new CloseKRecordDto { CloseTime = Day, CloserName = "li", ProblemReason = "why", TreatmentMethod = "how", ProcessingResults = "ok" });
        Db.ChangeTracker.Clear();
        var closed = await service.GetAsync(record.Id);

        Assert.True(closed.IsClosed);
        Assert.Equal((Day, "li", "why", "how", "ok"), (closed.CloseTime, closed.CloserName, closed.ProblemReason, closed.TreatmentMethod, closed.ProcessingResults));
        Assert.Equal(("K1", "zhang"), (closed.DeviceNo, closed.Creator?.UserName));
        Assert.Null((await service.GetAsync(anonymous.Id)).Creator);
    }
}
