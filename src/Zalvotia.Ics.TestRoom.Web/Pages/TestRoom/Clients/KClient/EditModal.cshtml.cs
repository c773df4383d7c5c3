/*
 * Edits one K client in a modal. GET loads the groups returned by GetAllListAsync into a select
 * list with a blank first option, then fetches the client by the route Id and maps it into the
 * form. POST maps the form back to the update DTO and sends it with that same Id, which the page
 * carries as a hidden input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.TestRoom.Clients;
using Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.KClient.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.KClient;
using Clients = Zalvotia.Ics.TestRoom.Clients;

public class EditModalModel:TestRoomPageModel
{
    private readonly IKClientAppService _service;
    private readonly  IClientGroupAppService _groupService;

    /// <summary>
    /// Set only by OnGetAsync, so it is null during a POST.
    /// </summary>
    public List<SelectListItem> GroupList { get; set; }
    /// <summary>
    /// SupportsGet lets the query Id reach OnGetAsync, and HiddenInput renders it into the form so
    /// the POST binds the same value.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateEditKClientViewModel ViewModel { get; set; }

    public EditModalModel(
        IKClientAppService service,
        IClientGroupAppService groupService)
    {
        _service = service;
        _groupService = groupService;
    }

    public virtual async Task OnGetAsync()
    {
        var groups = await _groupService.GetAllListAsync();
        GroupList = groups.Items.Select(item => new SelectListItem(item.Name, item.Id.ToString())).ToList();
        // The blank first entry keeps a null GroupId selectable when editing.
        GroupList.Insert(0, new SelectListItem("", ""));
        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<Clients.Dtos.KClientDto, CreateEditKClientViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        // The route Id, not a view model field, picks the record to update.
        var input = ObjectMapper.Map<CreateEditKClientViewModel, Clients.Dtos.CreateUpdateKClientDto>(ViewModel);
        await _service.UpdateAsync(Id, input);
        return NoContent();
    }
}
