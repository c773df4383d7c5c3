/*
 * Renders the combined pass-rate and realtime widget by copying its four arguments unchanged into
 * a view model for the Razor view.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.TestRoom.Web.Components.TestRoomPassRateAndRealtimeWidget;

[Widget(
    AutoInitialize = true,
    ScriptFiles = new[] { "/Components/TestRoom/TestRoomPassRateAndRealtimeWidget/index.js" },
    StyleFiles = new[] { "/Components/TestRoom/TestRoomPassRateAndRealtimeWidget/index.css" }
    )]
public class TestRoomPassRateAndRealtimeWidgetViewComponent : AbpViewComponent
{
    public const string DefaultHeight = "18rem";
    public const string DefaultItemHeight = "14rem";
    // Title has no default, so every caller must supply it. Height and itemHeight fall back to
    // 18rem and 14rem, and a null groupId passes through as null.
    public virtual async Task<IViewComponentResult> InvokeAsync(String title, String height = DefaultHeight, String itemHeight = DefaultItemHeight, Guid? groupId = null)
    {
        var model = new TestRoomPassRateAndRealtimeWidgetViewModel()
        {
            Title = title,
            Height = height,
            ItemHeight = itemHeight,
            GroupId = groupId,
        };
        return View("~/Components/TestRoom/TestRoomPassRateAndRealtimeWidget/Default.cshtml", model);
    }
}
