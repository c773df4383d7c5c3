/*
 * Serves a modal form for editing an existing YClient, identified by Id. OnGetAsync builds the
 * group dropdown, loads the client through the service and maps the YClientDto into the form's
 * ViewModel. OnPostAsync maps the submitted ViewModel back to a CreateUpdateYClientDto and updates
 * the record with the same Id.
 */
using Zalvotia.Ics.TestRoom.Clients;
using Zalvotia.Ics.TestRoom.Clients.Dtos;
using Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.YClient.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.YClient;

public class EditModalModel : TestRoomPageModel
{
    /// <summary>
    /// SupportsGet lets Id bind from the GET request, and HiddenInput renders it as a hidden field,
    /// so the same Id returns with the POST.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    public List<SelectListItem> GroupList { get; set; }

    [BindProperty]
    public CreateEditYClientViewModel ViewModel { get; set; } = default!;

    private readonly IYClientAppService _service;
    private readonly IClientGroupAppService _groupService;

    public EditModalModel(IYClientAppService service, IClientGroupAppService groupService)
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
                return new SelectListItem(item.Name, item.Id.ToString());
            })
            .ToList();
        // The empty option at index 0 comes before the real groups.
        GroupList.Insert(0, new SelectListItem("", ""));

        // Loads the client only after the group list is built; this step depends on Id, which must
        // already be bound from the request.
        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<YClientDto, CreateEditYClientViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var input = ObjectMapper.Map<CreateEditYClientViewModel, CreateUpdateYClientDto>(ViewModel);
        // Id comes from the hidden field, not from the ViewModel, which carries no Id.
        await _service.UpdateAsync(Id, input);
        return NoContent();
    }
}
