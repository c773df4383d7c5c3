/*
 * Renders the home page of a host configured with dashboard widget settings. It checks the
 * combined pass rate and realtime widget, the home widget's permission-gated links and the group
 * statistics API. Settings are passed as configuration keys made of a widget prefix plus the
 * setting name.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;
using Zalvotia.Ics.TestRoom.Clients;
using Zalvotia.Ics.TestRoom.Records;

namespace Zalvotia.Ics.TestRoom.Tests.Web;

public class WidgetTests
{
    /// <summary>
    /// Configuration prefix for the combined widget's settings; the setting name follows the final
    /// colon.
    /// </summary>
    private const string Combined = "Dashboard:TestRoomPassRateAndRealtimeWidgetViewComponent:";

    [Fact]
    public async Task Pass_rate_and_realtime_widgets_render_with_their_settings_and_group()
    {
        var group = Guid.NewGuid();
        using var host = new TestRoomHostFactory((Combined + "title", "Line 3"), (Combined + "height", "30rem"),
            (Combined + "itemHeight", "11rem"), (Combined + "groupId", group.ToString()));
        var page = await host.GetPageAsync("/");
        Assert.Contains("test-room-pass-rate-and-realtime\" style=\"height:30rem\">\n    <div class=\"card-header\">Line 3</div>", page);
        // The inner pass rate and realtime widgets take itemHeight and groupId from the combined
        // widget's settings.
        Assert.Contains($"test-room-pass-rate\" style=\"height:11rem\" data-group-id=\"{group}\"", page);
        Assert.Contains($"test-room-realtime\" style=\"height:11rem\" data-group-id=\"{group}\"", page);
        foreach (var widget in new[] { "TestRoomPassRateAndRealtimeWidget", "TestRoomPassRateWidget", "TestRoomRealtimeWidget", "TestRoomChartWidget" })
        {
            Assert.Contains($"data-widget-name=\"{widget}\" data-widget-auto-init=\"true\"", page);
            // Each widget's script is included exactly once, however many widgets on the page use
            // it.
            Assert.Single(Regex.Matches(page, $"<script src=\"/Components/TestRoom/{widget}/index.js\">"));
        }

        Assert.Single(Regex.Matches(page, "<script src=\"/libs/echarts/echarts.min.js\">"));
    }

    /// <summary>
    /// A "more" link leads to its record page only with the permission of that page.
    /// </summary>
    [Fact]
    public async Task Home_widget_links_only_the_permitted_record_pages()
    {
        // The signed-in user gets only the W record permission. So only the middle of the three
        // more links points at its page, and the others fall back to #.
        using var host = new TestRoomHostFactory(("SignIn:Permissions", "TestRoom.WRecord"), ("Dashboard:TestRoomHomeWidgetViewComponent:height", "25rem"));
        var page = await host.GetPageAsync("/");
        Assert.Contains("style=\"height:25rem\" class=\"card", page);
        Assert.Equal(new[] { "#", "/TestRoom/Records/WRecord", "#" },
            Regex.Matches(page, "<a class=\"link-light\" href=\"([^\"]*)\">").Select(m => m.Groups[1].Value));
    }

    /// <summary>
    /// The widgets' scripts read the statistics of the widget's group, computed from the stored records.
    /// </summary>
    [Fact]
    public async Task Widget_figures_come_from_the_stored_records_of_the_group()
    {
        using var host = new TestRoomHostFactory();
        var group = Guid.NewGuid();
        // Only the Y-IN record's machine belongs to a client of the group; Y-OUT has no client, so
        // today's count for the group is 1.
        await host.SeedAsync(new YClient { Code = "Y-IN", GroupId = group }, new YRecord { Machine = "Y-IN", RecordTime = DateTime.Now },
            new YRecord { Machine = "Y-OUT", RecordTime = DateTime.Now });
        var y = JsonDocument.Parse(await host.Client.GetStringAsync("/api/test-room/statistics?groupId=" + group)).RootElement.GetProperty("y");
        Assert.Equal(1, y.GetProperty("todayCount").GetInt32());
    }
}
