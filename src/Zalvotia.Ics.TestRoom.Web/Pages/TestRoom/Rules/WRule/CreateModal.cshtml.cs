/*
 * Maps the bound create form of a WRule to a CreateUpdateWRuleDto through the object mapper, has
 * the WRule application service create it, and answers with an empty 204 result.
 */
using Zalvotia.Ics.TestRoom.Rules;
using Zalvotia.Ics.TestRoom.Rules.Dtos;
using Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Rules.WRule.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Rules.WRule;

/// <summary>
/// Posts the create form for a WRule through the application service.
/// </summary>
public class CreateModalModel : TestRoomPageModel
{
    private readonly IWRuleAppService _service;

    /// <summary>
    /// Bound from the posted form only, so on GET it stays null because SupportsGet is not set.
    /// </summary>
    [BindProperty]
    public CreateEditWRuleViewModel ViewModel { get; set; }

    public CreateModalModel(IWRuleAppService service)
    {
        _service = service;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateEditWRuleViewModel, CreateUpdateWRuleDto>(ViewModel);
        await _service.CreateAsync(dto);
        return NoContent();
    }
}
