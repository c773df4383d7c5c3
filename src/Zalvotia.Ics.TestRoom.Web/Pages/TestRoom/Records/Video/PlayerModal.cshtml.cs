/*
 * Stores the url query value so the page can render it.
 */
namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Records.Video;

public class PlayerModalModel : TestRoomPageModel
{
    public string Url { get; set; }
    public void OnGet(string url)
    {
        Url = url;
    }
}
