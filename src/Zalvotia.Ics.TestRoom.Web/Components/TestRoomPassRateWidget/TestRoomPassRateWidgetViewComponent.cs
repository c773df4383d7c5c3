/*
 * Renders the pass-rate widget by wrapping the requested height and optional group id in a view
 * model.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using System;
using System.Threading.Tasks;
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts;

namespace Zalvotia.Ics.TestRoom.Web.Components.TestRoomPassRateWidget;

[Widget(
    AutoInitialize = true,
    ScriptFiles = new[] { "/Components/TestRoom/TestRoomPassRateWidget/index.js" },
    StyleFiles = new[] { "/Components/TestRoom/TestRoomPassRateWidget/index.css" }
    )]
public class TestRoomPassRateWidgetViewComponent : AbpViewComponent
{
    public const string DefaultHeight = "14rem";
    // An omitted height becomes 14rem; groupId stays null unless given, and both are stored as
    // given.
    public virtual async Task<IViewComponentResult> InvokeAsync(String height = DefaultHeight, Guid? groupId = null)
    {
        var model = new TestRoomPassRateWidgetViewModel()
        {
            Height = height,
            GroupId = groupId,
        };
        // Absolute view path; relocating the .cshtml means editing this string.
        return View("~/Components/TestRoom/TestRoomPassRateWidget/Default.cshtml", model);
    }
}
