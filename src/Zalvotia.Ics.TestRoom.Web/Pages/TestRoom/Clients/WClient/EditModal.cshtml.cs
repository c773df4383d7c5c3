/*
 * Drives a modal that edits an existing client. The GET handler first builds GroupList, with a
 * leading blank option, from all client groups. It then loads the client by Id and maps it into
 * the view model, so the dropdown can preselect the stored GroupId. The POST handler maps the form
 * into an update DTO and saves it under the bound Id, returning 204. GroupList is not rebuilt on
 * POST.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.TestRoom.Clients;
using Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.WClient.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.WClient;
using Clients = Zalvotia.Ics.TestRoom.Clients;

public class EditModalModel:TestRoomPageModel
{
    private readonly IWClientAppService _service;
    private readonly  IClientGroupAppService _groupService;

    public List<SelectListItem> GroupList { get; set; }
    /// <summary>
    /// SupportsGet binds the id from the query string on GET, and the hidden input carries it back
    /// on POST.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateEditWClientViewModel ViewModel { get; set; }

    public EditModalModel(
        IWClientAppService service,
        IClientGroupAppService groupService)
    {
        _service = service;
        _groupService = groupService;
    }

    public virtual async Task OnGetAsync()
    {
        var groups = await _groupService.GetAllListAsync();
        GroupList = groups.Items.Select(item => new SelectListItem(item.Name, item.Id.ToString())).ToList();
        // The blank first option maps to a null GroupId, so a client can be saved with no group.
        GroupList.Insert(0, new SelectListItem("", ""));
        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<Clients.Dtos.WClientDto, CreateEditWClientViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var input = ObjectMapper.Map<CreateEditWClientViewModel, Clients.Dtos.CreateUpdateWClientDto>(ViewModel);
        await _service.UpdateAsync(Id, input);
        return NoContent();
    }
}
