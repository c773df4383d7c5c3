/*
 * Serves the client list page; its GET handler does nothing.
 */
using System.Threading.Tasks;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.WClient;

public class IndexModel : TestRoomPageModel
{
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
}
