/*
 * Drives a modal that creates a client. The GET handler fills GroupList, which the view model's
 * SelectItems("GroupList") attribute reads to build the group dropdown. The POST handler maps the
 * form into a create DTO and saves it. GroupList is built only on GET, so the POST handler never
 * reads it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.TestRoom.Clients;
using Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.KClient.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.KClient;
using Clients = Zalvotia.Ics.TestRoom.Clients;

public class CreateModalModel:TestRoomPageModel
{
    private readonly IKClientAppService _service;
    private readonly  IClientGroupAppService _groupService;

    public List<SelectListItem> GroupList { get; set; }
    [BindProperty]
    public CreateEditKClientViewModel ViewModel { get; set; }

    public CreateModalModel(
        IKClientAppService service,
        IClientGroupAppService groupService)
    {
        _service = service;
        _groupService = groupService;
    }

    public virtual async Task OnGetAsync()
    {
        var groups = await _groupService.GetAllListAsync();
        // Each group becomes an option whose text is its name and whose value is its Id as a
        // string.
        GroupList = groups.Items.Select(item => new SelectListItem(item.Name, item.Id.ToString())).ToList();
        // A blank option at index 0 lets the group be left unset: an empty value binds to null for
        // the nullable GroupId. For example, groups A and B produce the options "", A, B.
        GroupList.Insert(0,new SelectListItem("",""));
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var input = ObjectMapper.Map<CreateEditKClientViewModel, Clients.Dtos.CreateUpdateKClientDto>(ViewModel);
        await _service.CreateAsync(input);
        return NoContent();
    }
}
