/*
 * Holds the combined widget's title, sizes and optional group id for the Razor view.
 */
namespace Zalvotia.Ics.TestRoom.Web.Components.TestRoomPassRateAndRealtimeWidget;

using System;

public class TestRoomPassRateAndRealtimeWidgetViewModel
{
    public string? Title { get; set; }
    public string? Height { get; set; }
    public string? ItemHeight { get; set; }
    public Guid? GroupId { get; set; }
}
