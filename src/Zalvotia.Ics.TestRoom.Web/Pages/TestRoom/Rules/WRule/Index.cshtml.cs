/*
 * Page model of the WRule list page, whose GET handler loads nothing and returns at once.
 */
using Zalvotia.Ics.TestRoom.Rules;
using Zalvotia.Ics.TestRoom.Rules.Dtos;
using Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Rules.WRule.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Rules.WRule;

public class IndexModel : TestRoomPageModel
{
    public virtual async Task OnGetAsync()
    {
        // The task is already complete, so the handler finishes without doing any work.
        await Task.CompletedTask;
    }
}
