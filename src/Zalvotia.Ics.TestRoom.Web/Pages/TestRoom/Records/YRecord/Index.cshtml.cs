/*
 * Razor page model whose GET handler does no work before rendering.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Records.YRecord;

public class IndexModel : PageModel
{
    public Task OnGetAsync()
    {
        // Already-completed task, so nothing is awaited.
        return Task.CompletedTask;
    }
}
