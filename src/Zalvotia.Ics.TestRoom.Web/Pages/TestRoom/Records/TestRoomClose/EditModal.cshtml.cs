/*
 * Serves a modal form for editing a TestRoomClose record, identified by Id. OnGetAsync loads the
 * record and maps the TestRoomCloseDto into the ViewModel, and OnPostAsync maps the submitted
 * ViewModel to a CreateUpdateTestRoomCloseDto for UpdateAsync.
 */
using Zalvotia.Ics.TestRoom.Records;
using Zalvotia.Ics.TestRoom.Records.Dtos;
using Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Records.TestRoomClose.ViewModels;
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Records.TestRoomClose;

public class EditModalModel : TestRoomPageModel
{
    /// <summary>
    /// Binds on both GET and POST and renders as a hidden field, so the edited record's Id travels
    /// back with the form.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateEditTestRoomCloseViewModel ViewModel { get; set; } = default!;

    private readonly ITestRoomCloseAppService _service;

    public EditModalModel(ITestRoomCloseAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<TestRoomCloseDto, CreateEditTestRoomCloseViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var input = ObjectMapper.Map<CreateEditTestRoomCloseViewModel, CreateUpdateTestRoomCloseDto>(ViewModel);
        // Returns 204 with no body once the update completes.
        await _service.UpdateAsync(Id, input);
        return NoContent();
    }
}
