/*
 * Drives a modal that edits one client group. The GET handler loads the group by Id and maps it
 * into the view model. The POST handler maps the form back into an update DTO and saves it under
 * the same Id. Inside this namespace, the alias makes "Clients.Dtos" mean the application-layer
 * namespace and not the page folder of the same name.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.TestRoom.Clients;
using Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.ClientGroup.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.ClientGroup;
using Clients = Zalvotia.Ics.TestRoom.Clients;

public class EditModalModel : TestRoomPageModel
{
    private readonly IClientGroupAppService _service;

    /// <summary>
    /// SupportsGet lets the id arrive on the GET query string, and HiddenInput sends it back with
    /// the posted form.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateEditClientGroupViewModel ViewModel { get; set; }

    public EditModalModel(IClientGroupAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<Clients.Dtos.ClientGroupDto, CreateEditClientGroupViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var input = ObjectMapper.Map<CreateEditClientGroupViewModel, Clients.Dtos.CreateUpdateClientGroupDto>(ViewModel);
        await _service.UpdateAsync(Id, input);
        // Returns 204 with no body, so the modal's caller gets no page to render after saving.
        return NoContent();
    }
}
