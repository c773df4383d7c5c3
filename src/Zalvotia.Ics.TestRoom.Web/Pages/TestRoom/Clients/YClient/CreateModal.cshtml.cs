/*
 * Serves a modal form for creating a YClient. The GET handler builds the group dropdown from every
 * client group and pre-fills a new ViewModel. The POST handler then maps the bound ViewModel to a
 * CreateUpdateYClientDto and passes it to the YClient service's CreateAsync.
 */
using Zalvotia.Ics.TestRoom.Clients;
using Zalvotia.Ics.TestRoom.Clients.Dtos;
using Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.YClient.ViewModels;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.YClient;

public class CreateModalModel : TestRoomPageModel
{
    public List<SelectListItem> GroupList { get; set; }

    [BindProperty]
    public CreateEditYClientViewModel ViewModel { get; set; } = default!;

    private readonly IYClientAppService _service;
    private readonly IClientGroupAppService _groupService;

    public CreateModalModel(IYClientAppService service, IClientGroupAppService groupService)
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
        // An empty option is inserted at index 0, so the real groups start at index 1.
        GroupList.Insert(0, new SelectListItem("", ""));

        // Replaces the ViewModel on GET so the form opens with Alarm_Cumulative selected. On POST
        // the ViewModel is bound from the submitted form instead, so this default applies only to
        // the initial form.
        ViewModel = new CreateEditYClientViewModel
        {
            AlarmRule = Enums.YAlarmRule.Alarm_Cumulative
        };
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var input = ObjectMapper.Map<CreateEditYClientViewModel, CreateUpdateYClientDto>(ViewModel);
        await _service.CreateAsync(input);
        // Returns 204 with no body after the create call finishes.
        return NoContent();
    }
}
