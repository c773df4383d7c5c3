/*
 * Handles the create dialog's form post by mapping the bound view model to the create-update DTO
 * with the ABP object mapper and passing it to the service's create call. A successful save
 * returns an empty 204 response.
 */
using Zalvotia.Ics.TestRoom.Records;
using Zalvotia.Ics.TestRoom.Records.Dtos;
using Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Records.TestRoomClose.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Records.TestRoomClose;

public class CreateModalModel : TestRoomPageModel
{
    private readonly ITestRoomCloseAppService _service;

    /// <summary>
    /// Filled only from the posted form, because [BindProperty] without SupportsGet is skipped on
    /// GET requests.
    /// </summary>
    [BindProperty]
    public CreateEditTestRoomCloseViewModel ViewModel { get; set; }

    public CreateModalModel(ITestRoomCloseAppService service)
    {
        _service = service;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateEditTestRoomCloseViewModel, CreateUpdateTestRoomCloseDto>(ViewModel);
        await _service.CreateAsync(dto);
        return NoContent();
    }
}
