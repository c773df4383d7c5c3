/*
 * Registers the combined pass-rate and realtime widget with the dashboard, declaring four editable
 * parameters and reading them back from stored extra properties. Title, height and item height
 * fall back to string defaults, while groupId is read as a nullable Guid.
 */
using System;
using System.Collections.Generic;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;
using Zalvotia.Ics.TestRoom.Localization;
using Volo.Abp.Data;
using Zalvotia.Ics.Dashboard.WidgetComponents;

namespace Zalvotia.Ics.TestRoom.Web.Components.TestRoomPassRateAndRealtimeWidget;

public class TestRoomPassRateAndRealtimeWidgetDashboardWidgetComponent
    : AbstractDashboardWidgetComponent<TestRoomResource, TestRoomPassRateAndRealtimeWidgetViewComponent>
{
    public TestRoomPassRateAndRealtimeWidgetDashboardWidgetComponent(IServiceProvider serviceProvider)
        : base(serviceProvider)
    {
        DisplayName = L["TestRoomPassRateAndRealtimeWidgetDashboardWidgetComponent"];
        // These defaults mirror the fallbacks in BuildComponentParamsObject and the view
        // component's constants (18rem, 14rem), so change them together.
        ParamItems = new List<DashboardWidgetComponentParamItemDto>
        {
            new DashboardWidgetComponentParamItemDto("title", ""),
            new DashboardWidgetComponentParamItemDto("height", "18rem"),
            new DashboardWidgetComponentParamItemDto("itemHeight", "14rem"),
            new DashboardWidgetComponentParamItemDto("groupId", ""),
        };
        FeatureName = "Ics.TestRoom.EnableYModule";
    }

    public override object BuildComponentParamsObject(IHasExtraProperties data)
    {
        var title = data.GetProperty<string>("title", "");
        var height = data.GetProperty<string>("height","18rem");
        var itemHeight = data.GetProperty<string>("itemHeight","14rem");
        var groupId = data.GetProperty<Guid?>("groupId", null);

        // Property names match InvokeAsync's parameters, which view component arguments bind by
        // name. Title is always present here, though it may be empty.
        return new
        {
            title,
            height,
            itemHeight,
            groupId,
        };
    }
}
