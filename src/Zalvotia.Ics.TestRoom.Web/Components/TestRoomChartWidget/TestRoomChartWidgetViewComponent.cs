/*
 * Renders a fixed Razor view with no model; its chart behavior comes from the script, stylesheet
 * and Echarts helper contributor declared in the Widget attribute.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts;

namespace Zalvotia.Ics.TestRoom.Web.Components.TestRoomChartWidget;

[Widget(
    AutoInitialize = true,
    ScriptFiles = new[] { "/Components/TestRoom/TestRoomChartWidget/index.js" },
    StyleFiles = new[] { "/Components/TestRoom/TestRoomChartWidget/index.css" },
    ScriptTypes = new[] { typeof(EchartsHelperScriptContributor) }
    )]
public class TestRoomChartWidgetViewComponent : AbpViewComponent
{
    public virtual async Task<IViewComponentResult> InvokeAsync()
    {
        // Absolute view path; moving the .cshtml means editing this string.
        return View("~/Components/TestRoom/TestRoomChartWidget/Default.cshtml");
    }
}
