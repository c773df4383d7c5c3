/*
 * Backs the TestRoomClose list page; its GET handler does no work.
 */
using System.Threading.Tasks;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Records.TestRoomClose;

public class IndexModel : TestRoomPageModel
{
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
}
