/*
 * Renders the realtime widget by placing the requested height and optional group id into a view
 * model.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using System;
using System.Threading.Tasks;
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts;

namespace Zalvotia.Ics.TestRoom.Web.Components.TestRoomRealtimeWidget;

[Widget(
    AutoInitialize = true,
    ScriptFiles = new[] { "/Components/TestRoom/TestRoomRealtimeWidget/index.js" },
    StyleFiles = new[] { "/Components/TestRoom/TestRoomRealtimeWidget/index.css" }
    )]
public class TestRoomRealtimeWidgetViewComponent : AbpViewComponent
{
    public const string DefaultHeight = "14rem";
    // An omitted height becomes 14rem; a missing groupId stays null and is passed on unchanged.
    public virtual async Task<IViewComponentResult> InvokeAsync(String height = DefaultHeight, Guid? groupId = null)
    {
        var model = new TestRoomRealtimeWidgetViewModel()
        {
            Height = height,
            GroupId = groupId,
        };
        // Absolute view path; relocating the .cshtml requires editing this string.
        return View("~/Components/TestRoom/TestRoomRealtimeWidget/Default.cshtml", model);
    }
}
