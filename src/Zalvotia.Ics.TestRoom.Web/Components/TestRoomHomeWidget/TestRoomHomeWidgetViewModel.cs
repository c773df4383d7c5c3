/*
 * Carries the home widget's height and three record links, each defaulting to "#".
 */
namespace Zalvotia.Ics.TestRoom.Web.Components.TestRoomHomeWidget;

public class TestRoomHomeWidgetViewModel
{
    public string? Height { get; set; }
    public string YMoreUrl { get; set; } = "#";
    public string WMoreUrl { get; set; } = "#";
    public string KMoreUrl { get; set; } = "#";
}
