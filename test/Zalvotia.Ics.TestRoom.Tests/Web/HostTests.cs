/*
 * Checks, against a running example host, that the home page's message items open the Y, W and K
 * alert list modals in that order. It also checks that the dashboard widget components turn stored
 * widget settings into named view component arguments, with defaults where a value is missing,
 * null or empty.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Data;
using Xunit;
using Zalvotia.Ics.Dashboard.WidgetComponents;
using Zalvotia.Ics.TestRoom.Web.Components.TestRoomHomeWidget;
using Zalvotia.Ics.TestRoom.Web.Components.TestRoomPassRateAndRealtimeWidget;

namespace Zalvotia.Ics.TestRoom.Tests.Web;

public class HostTests
{
    [Fact]
    public async Task Message_number_items_open_the_alert_list_modals()
    {
        using var host = new TestRoomHostFactory();
        // Collects the modal URL of every element with data-order 12, in page order, so the
        // assertion below needs exactly three, Y before W before K.
        var urls = Regex.Matches(await host.GetPageAsync("/"), "data-order=\"12\" data-modal-url=\"([^\"]+)\"").Select(m => m.Groups[1].Value);
        Assert.Equal(new[] { "Y", "W", "K" }.Select(k => $"/TestRoom/Records/{k}AlertRecord/ListModal"), urls);
    }

    [Fact]
    public void Dashboard_components_build_parameters_from_stored_values_or_their_defaults()
    {
        using var host = new TestRoomHostFactory();
        var components = host.Services.GetServices<IDashboardWidgetComponent>().ToList();
        var combined = components.OfType<TestRoomPassRateAndRealtimeWidgetDashboardWidgetComponent>().Single();
        var group = Guid.NewGuid();

        // The arguments reach the view component by name, as the dashboard hands them on.
        var stored = new RouteValueDictionary(combined.BuildComponentParamsObject(Settings(("title", "Line"), ("height", "30rem"), ("groupId", group.ToString()))));
        // itemHeight was never stored, so its default 14rem appears, while the stored groupId
        // string comes back as the Guid itself.
        Assert.Equal(new object[] { "Line", "30rem", "14rem", group }, new[] { stored["title"], stored["height"], stored["itemHeight"], stored["groupId"] });

        var fallback = new RouteValueDictionary(combined.BuildComponentParamsObject(Settings(("title", null), ("groupId", ""))));
        // A null title becomes an empty string, a missing height becomes 18rem and an empty
        // groupId becomes null rather than a Guid.
        Assert.Equal(new object[] { "", "18rem", null }, new[] { fallback["title"], fallback["height"], fallback["groupId"] });

        var home = new RouteValueDictionary(components.OfType<TestRoomHomeWidgetDashboardWidgetComponent>().Single().BuildComponentParamsObject(Settings(("height", null))));
        Assert.Equal("20rem", home["height"]);
    }

    /// <summary>
    /// Wraps name and value pairs in an IHasExtraProperties object, the shape from which the
    /// components read stored settings; a null value is kept as an entry, not left out.
    /// </summary>
    private static IHasExtraProperties Settings(params (string Name, object Value)[] values)
    {
        var settings = new StoredSettings();
        foreach (var (name, value) in values)
        {
            settings.ExtraProperties[name] = value;
        }

        return settings;
    }

    private class StoredSettings : IHasExtraProperties
    {
        public ExtraPropertyDictionary ExtraProperties { get; } = new();
    }
}
