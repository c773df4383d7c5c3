/*
 * Height and optional group id passed to the pass-rate view.
 */
using System;

namespace Zalvotia.Ics.TestRoom.Web.Components.TestRoomPassRateWidget;

public class TestRoomPassRateWidgetViewModel
{
    public string? Height { get; set; }
    public Guid? GroupId { get; set; }
}
