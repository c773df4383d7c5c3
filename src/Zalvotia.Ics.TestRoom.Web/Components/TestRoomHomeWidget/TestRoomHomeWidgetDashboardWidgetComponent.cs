/*
 * Registers the home widget with the dashboard. It declares one editable parameter, height, sets a
 * feature gate, and turns stored extra properties into the view component's argument object.
 */
using System;
using System.Collections.Generic;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;
using Zalvotia.Ics.TestRoom.Localization;
using Volo.Abp.Data;
using Zalvotia.Ics.Dashboard.WidgetComponents;

namespace Zalvotia.Ics.TestRoom.Web.Components.TestRoomHomeWidget;

public class TestRoomHomeWidgetDashboardWidgetComponent
    : AbstractDashboardWidgetComponent<TestRoomResource, TestRoomHomeWidgetViewComponent>
{
    public TestRoomHomeWidgetDashboardWidgetComponent(IServiceProvider serviceProvider)
        : base(serviceProvider)
    {
        DisplayName = L["TestRoomHomeWidgetDashboardWidgetComponent"];
        ParamItems = new List<DashboardWidgetComponentParamItemDto>
        {
            new DashboardWidgetComponentParamItemDto("height", "20rem"),
        };
        FeatureName = "Ics.TestRoom.EnableYModule";
    }

    public override object BuildComponentParamsObject(IHasExtraProperties data)
    {
        // A missing height falls back to 20rem, the same value as
        // TestRoomHomeWidgetViewComponent.DefaultHeight, so keep the two in step.
        var height = data.GetProperty<string>("height","20rem");

        return new
        {
            height,
        };
    }
}
