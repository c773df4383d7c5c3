/*
 * Page model of the KRecord list page, whose GET handler loads nothing.
 */
using System.Threading.Tasks;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Records.KRecord;

public class IndexModel : TestRoomPageModel
{
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
}
