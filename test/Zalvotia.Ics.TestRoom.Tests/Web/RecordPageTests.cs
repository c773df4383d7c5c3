/*
 * Drives the record pages of the example host end to end: the list pages and their paged JSON API
 * for the Y, W and K kinds, the W filters and detail, and closing a K alert through its detail
 * form. It also covers the alert list modals and the video player. Each test seeds its own host's
 * database through SeedAsync and reads HTML through GetPageAsync. Records are built with Record,
 * so only the fields a test cares about differ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using Zalvotia.Ics.TestRoom.Clients;
using Zalvotia.Ics.TestRoom.EntityFrameworkCore;
using Zalvotia.Ics.TestRoom.Enums;
using Zalvotia.Ics.TestRoom.Records;
using Zalvotia.Ics.TestRoom.Rules;

namespace Zalvotia.Ics.TestRoom.Tests.Web;

public class RecordPageTests
{
    /// <summary>
    /// Fixed base time for seeded records; tests place records at hour or day offsets from it so
    /// that ordering and date filters have known answers.
    /// </summary>
    private static readonly DateTime Day = new(2026, 12, 1, 8, 0, 0);

    /// <summary>
    /// Both menus' URLs open the kind's list page, whose script reads pages of records, newest first.
    /// </summary>
    [Theory]
    [InlineData("YRecord", "y-record")]
    [InlineData("WRecord", "w-record")]
    [InlineData("KRecord", "k-record")]
    public async Task Record_list_pages_read_records_newest_first_page_by_page(string kind, string api)
    {
        using var host = new TestRoomHostFactory();
        // Three records at Day, Day plus one hour and Day plus two hours, numbered N0, N1 and N2,
        // so newest first is N2, N1, N0.
        await host.SeedAsync(Enumerable.Range(0, 3).Select(i => Record(kind, $"N{i}", Day.AddHours(i), WRecordState.OK)).ToArray());
        foreach (var url in new[] { $"/TestRoom/Records/{kind}", $"/Weixin/TestRoom/Records/{kind}" })
        {
            Assert.Contains($"<script src=\"/Pages/Weixin/TestRoom/Records/{kind}/index.js\">", await host.GetPageAsync(url));
        }

        // A page of two returns the two newest, and skipping two leaves only N0, so the API sorts
        // before it pages.
        Assert.Equal(new[] { "N2", "N1" }, await TestNumbersAsync(host, $"/api/test-room/{api}?maxResultCount=2"));
        Assert.Equal(new[] { "N0" }, await TestNumbersAsync(host, $"/api/test-room/{api}?maxResultCount=2&skipCount=2"));
    }

    [Fact]
    public async Task W_records_are_filtered_by_the_page_filter_fields()
    {
        using var host = new TestRoomHostFactory();
        // Only the record named in is on W-A and inside the date range: other machine is on W-B,
        // and too early lies 40 days before Day, before beginDate. The in record sits at 08:00 on
        // the endDate day, so the end date has to include that whole day.
        await host.SeedAsync(new WClient { Code = "W-A", Name = "Tensile A" },
            Record("WRecord", "in", Day, WRecordState.OK, "W-A"), Record("WRecord", "other machine", Day, WRecordState.OK, "W-B"),
            Record("WRecord", "too early", Day.AddDays(-40), WRecordState.OK, "W-A"));
        var page = await host.GetPageAsync("/TestRoom/Records/WRecord");
        // The machine filter lists stored W clients by code and name, and the end date field
        // starts at today.
        Assert.Contains("<option value=\"W-A\">Tensile A</option>", page);
        Assert.Contains($"name=\"Filter.EndDate\" type=\"date\" value=\"{DateTime.Today:yyyy-MM-dd}\"", page);

        Assert.Equal(new[] { "in" }, await TestNumbersAsync(host, "/api/test-room/w-record?machine=W-A&beginDate=2026-11-15&endDate=2026-12-01"));
    }

    [Fact]
    public async Task W_detail_shows_the_rows_and_the_rule_of_the_material_or_no_rule_table()
    {
        using var host = new TestRoomHostFactory();
        var judged = (WRecord)Record("WRecord", "G1", Day, WRecordState.OK);
        var unknown = (WRecord)Record("WRecord", "G2", Day, WRecordState.OK);
        unknown.MaterialType = "HRB999";
        await host.SeedAsync(judged, unknown, new WRule { Name = "HRB400", MinReL = 400 },
            new WDetail { RecordId = judged.Id, Index = 1, ReL = 432, Rm = 570 });

        var page = await host.GetPageAsync("/Weixin/TestRoom/Records/WRecord/DetailModal?id=" + judged.Id);
        Assert.Contains("HRB400", page);
        // 1.08 equals 432 divided by 400, the detail's ReL over the HRB400 rule's MinReL.
        Assert.Contains("1.08", page);
        Assert.Contains("id=\"txtId\" type=\"hidden\"", page);
        // The second record's material, HRB999, matches no stored rule, so its page must lack this
        // text entirely.
        Assert.DoesNotContain("规则", await host.GetPageAsync("/Weixin/TestRoom/Records/WRecord/DetailModal?id=" + unknown.Id));
    }

    [Fact]
    public async Task K_alert_is_closed_by_its_detail_form_then_shows_read_only()
    {
        using var host = new TestRoomHostFactory();
        var alert = (KRecord)Record("KRecord", "K1", Day, WRecordState.Report);
        // Three K detail rows with indexes 1 to 3 belong to the alert, so the open page shows a
        // header cell for row 3.
        await host.SeedAsync(new object[] { alert }.Concat(Enumerable.Range(1, 3).Select(i => new KDetail { RecordId = alert.Id, Index = i })).ToArray());
        var url = "/TestRoom/Records/KRecord/DetailModal";
        var fields = new Dictionary<string, string>
        {
            ["Id"] = alert.Id.ToString(), ["CloseViewModel.ProblemReason"] = "", ["CloseViewModel.TreatmentMethod"] = "Redo",
            ["CloseViewModel.ProcessingResults"] = "OK", ["CloseViewModel.CloseTime"] = "2026-12-02", ["CloseViewModel.CloserName"] = "Li"
        };
        var openPage = await host.GetPageAsync($"{url}?id={alert.Id}");
        Assert.DoesNotContain("readonly", openPage);
        Assert.Contains("<th>3</th>", openPage);

        // The first post leaves ProblemReason empty; the server answers 400 and names that field,
        // and the record stays open.
        var refused = await host.PostFormAsync($"{url}?id={alert.Id}", url, fields);
        Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
        Assert.Contains("CloseViewModel.ProblemReason", await refused.Content.ReadAsStringAsync());

        fields["CloseViewModel.ProblemReason"] = "Cracked";
        // With a reason given, the close succeeds with 204. The page then shows the values as
        // read-only fields with no submit button.
        Assert.Equal(HttpStatusCode.NoContent, (await host.PostFormAsync($"{url}?id={alert.Id}", url, fields)).StatusCode);
        var closedPage = await host.GetPageAsync($"{url}?id={alert.Id}");
        Assert.Matches("readonly=\"readonly\"[^>]+name=\"CloseViewModel.ProblemReason\" value=\"Cracked\"", closedPage);
        Assert.DoesNotContain("type=\"submit\"", closedPage);

        using var scope = host.Services.CreateScope();
        var closed = scope.ServiceProvider.GetRequiredService<TestRoomDbContext>().KRecords.Single();
        Assert.True(closed.IsClosed);
        // No posted field carries a closer id, so this value is filled in on the server side
        // during the close.
        Assert.Equal(Guid.Parse("2f0c6d1e-4b7a-4c2e-9d35-6a1b8e0f3c71"), closed.CloserId);
    }

    /// <summary>
    /// The alert pages list the kind's Report records only.
    /// </summary>
    [Theory]
    [InlineData("YRecord")]
    [InlineData("WRecord")]
    [InlineData("KRecord")]
    public async Task Alert_lists_show_only_report_records(string kind)
    {
        using var host = new TestRoomHostFactory();
        await host.SeedAsync(Record(kind, "ALERT-1", Day, WRecordState.Report), Record(kind, "PASSED-1", Day, WRecordState.OK));
        var alertKind = kind.Replace("Record", "AlertRecord");
        var modal = await host.GetPageAsync($"/TestRoom/Records/{alertKind}/ListModal");
        Assert.Contains("ALERT-1", modal);
        Assert.DoesNotContain("PASSED-1", modal);
        // The alert list page also carries data-state 3 in its markup.
        Assert.Contains("data-state=\"3\"", await host.GetPageAsync($"/TestRoom/Records/{alertKind}"));
    }

    [Fact]
    public async Task Player_plays_the_given_url()
    {
        using var host = new TestRoomHostFactory();
        // The url query value becomes the src of the video element.
        Assert.Contains("<video class=\"w-100\" src=\"/videos/k1.mp4\"", await host.GetPageAsync("/TestRoom/Records/Video/PlayerModal?url=/videos/k1.mp4"));
    }

    /// <summary>
    /// A record of the kind; its test number (the group number for W) is <paramref name="number"/>.
    /// </summary>
    private static object Record(string kind, string number, DateTime time, WRecordState state, string machine = "M1") => kind switch
    {
        "YRecord" => new YRecord { Id = Guid.NewGuid(), TestNo = number, Machine = machine, RecordTime = time, State = state },
        "WRecord" => new WRecord { Id = Guid.NewGuid(), GroupNo = number, Machine = machine, RecordTime = time, State = state, MaterialType = "HRB400" },
        _ => new KRecord { Id = Guid.NewGuid(), TestNo = number, DeviceNo = machine, RecordTime = time, State = state }
    };

    /// <summary>
    /// Reads the items array of a paged JSON reply and returns each item's testNo, or its groupNo
    /// when testNo is absent, since Record gives W records only a group number.
    /// </summary>
    private static async Task<string[]> TestNumbersAsync(TestRoomHostFactory host, string url)
    {
        var items = JsonDocument.Parse(await host.Client.GetStringAsync(url)).RootElement.GetProperty("items").EnumerateArray();
        return items.Select(i => (i.TryGetProperty("testNo", out var no) ? no : i.GetProperty("groupNo")).GetString()).ToArray();
    }
}
