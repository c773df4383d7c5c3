/*
 * Builds the home widget's model from the requested height and three permission checks, each
 * awaited in turn, then renders it. Each granted permission replaces that record type's "more"
 * link, which defaults to "#" in the view model, with the link to its records page.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.TestRoom.Web.Components.TestRoomHomeWidget;

[Widget(
    AutoInitialize = true,
    ScriptFiles = new[] { "/Components/TestRoom/TestRoomHomeWidget/index.js" }
    )]
public class TestRoomHomeWidgetViewComponent : AbpViewComponent
{
    // InvokeAsync uses this height when the caller omits one; it matches the dashboard component's
    // 20rem fallback.
    public const string DefaultHeight = "20rem";
    
    // Injected service used for the three permission checks.
    private readonly IAuthorizationService AuthorizationService;
    
    public TestRoomHomeWidgetViewComponent(IAuthorizationService authorizationService)
    {
        AuthorizationService = authorizationService;
    }
    
    public virtual async Task<IViewComponentResult> InvokeAsync(String height = DefaultHeight)
    {
        var model = new TestRoomHomeWidgetViewModel()
        {
            Height = height,
        };

        // 检查Y记录权限
        var yPermissionGranted = await AuthorizationService.IsGrantedAsync("TestRoom.YRecord");
        // Example: a user granted only TestRoom.WRecord gets YMoreUrl "#", WMoreUrl
        // "/TestRoom/Records/WRecord" and KMoreUrl "#".
        if (yPermissionGranted)
        {
            model.YMoreUrl = "/TestRoom/Records/YRecord";
        }

        // 检查W记录权限
        var wPermissionGranted = await AuthorizationService.IsGrantedAsync("TestRoom.WRecord");
        if (wPermissionGranted)
        {
            model.WMoreUrl = "/TestRoom/Records/WRecord";
        }

        // 检查K记录权限
        var kPermissionGranted = await AuthorizationService.IsGrantedAsync("TestRoom.KRecord");
        if (kPermissionGranted)
        {
            model.KMoreUrl = "/TestRoom/Records/KRecord";
        }

        return View("~/Components/TestRoom/TestRoomHomeWidget/Default.cshtml", model);
    }
}
