/*
 * Serves the client group list page; the GET handler does no work, and ClientGroupFilterInput
 * defines the page's two filter fields.
 */
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.ClientGroup;

public class IndexModel : TestRoomPageModel
{
    public ClientGroupFilterInput ClientGroupFilter { get; set; }
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
}

/// <summary>
/// Filter fields for name and remark, rendered as small form controls and labelled with the Display
/// names.
/// </summary>
public class ClientGroupFilterInput
{
    [FormControlSize(AbpFormControlSize.Small)]
    [System.ComponentModel.DataAnnotations.Display(Name = "ClientGroupName")]
    public string Name { get; set; }
    [FormControlSize(AbpFormControlSize.Small)]
    [System.ComponentModel.DataAnnotations.Display(Name = "ClientGroupRemark")]
    public string Remark { get; set; }
}
