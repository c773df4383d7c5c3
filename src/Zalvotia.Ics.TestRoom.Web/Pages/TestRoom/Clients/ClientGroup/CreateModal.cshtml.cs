/*
 * Creates a client group from the modal form: the bound ViewModel is mapped to the create DTO,
 * passed to the group service, and answered with an empty 204 so the modal can close.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.TestRoom.Clients;
using Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.ClientGroup.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.ClientGroup;
using Clients = Zalvotia.Ics.TestRoom.Clients;

public class CreateModalModel : TestRoomPageModel
{
    private readonly IClientGroupAppService _service;


    /// <summary>
    /// Bound only on POST, since SupportsGet is not set; a GET leaves it null.
    /// </summary>
    [BindProperty]
    public CreateEditClientGroupViewModel ViewModel { get; set; }

    public CreateModalModel(IClientGroupAppService service)
    {
        _service = service;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        // The group form has no select lists, so no GET handler is needed to prepare data.
        var input = ObjectMapper.Map<CreateEditClientGroupViewModel, Clients.Dtos.CreateUpdateClientGroupDto>(ViewModel);
        await _service.CreateAsync(input);
        return NoContent();
    }
}
