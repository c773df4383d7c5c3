/*
 * Loads one WRule by Id on GET and maps it into the form view model; on POST it maps the form back
 * to a CreateUpdateWRuleDto, has the application service update that Id, and answers with an empty
 * 204 result.
 */
using Zalvotia.Ics.TestRoom.Rules;
using Zalvotia.Ics.TestRoom.Rules.Dtos;
using Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Rules.WRule.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Rules.WRule;

/// <summary>
/// Edit modal for one WRule; Id binds from the query on GET and from the hidden field on POST.
/// </summary>
public class EditModalModel : TestRoomPageModel
{
    private readonly IWRuleAppService _service;

    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateEditWRuleViewModel ViewModel { get; set; }

    public EditModalModel(IWRuleAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var wRuleDto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<WRuleDto, CreateEditWRuleViewModel>(wRuleDto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateEditWRuleViewModel, CreateUpdateWRuleDto>(ViewModel);
        // If the post carries no Id, binding leaves Guid.Empty, and that value is what reaches
        // UpdateAsync.
        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
