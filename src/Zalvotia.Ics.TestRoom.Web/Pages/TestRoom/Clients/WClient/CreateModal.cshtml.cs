/*
 * Serves a modal form for creating a WClient. OnGetAsync fetches all client groups and turns them
 * into dropdown options, and OnPostAsync maps the bound ViewModel to a CreateUpdateWClientDto and
 * hands it to the WClient service.
 */
using Zalvotia.Ics.TestRoom.Clients;
using Zalvotia.Ics.TestRoom.Clients.Dtos;
using Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.WClient.ViewModels;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.WClient;

public class CreateModalModel : TestRoomPageModel
{
    /// <summary>
    /// Filled only by OnGetAsync, so it is null during a POST; the POST handler never reads it.
    /// </summary>
    public List<SelectListItem> GroupList { get; set; }

    [BindProperty]
    public CreateEditWClientViewModel ViewModel { get; set; } = default!;

    private readonly IWClientAppService _service;
    private readonly IClientGroupAppService _groupService;

    public CreateModalModel(IWClientAppService service, IClientGroupAppService groupService)
    {
        _service = service;
        _groupService = groupService;
    }

    public virtual async Task OnGetAsync()
    {
        var groupList = await _groupService.GetAllListAsync();
        GroupList = groupList.Items
            .Select(item =>
            {
                // Each option shows the group's Name and submits its Id as a string.
                return new SelectListItem(item.Name, item.Id.ToString());
            })
            .ToList();
        // Puts an option with empty text and value at index 0, ahead of every real group, so the
        // dropdown does not open on the first group.
        GroupList.Insert(0, new SelectListItem("", ""));
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var input = ObjectMapper.Map<CreateEditWClientViewModel, CreateUpdateWClientDto>(ViewModel);
        await _service.CreateAsync(input);
        // Returns 204 with no body once CreateAsync completes.
        return NoContent();
    }
}
