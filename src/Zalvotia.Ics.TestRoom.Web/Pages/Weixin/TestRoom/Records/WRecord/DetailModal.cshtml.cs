using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.TestRoom.Records;
using Zalvotia.Ics.TestRoom.Records.Dtos;
using Zalvotia.Ics.TestRoom.Rules.Dtos;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Records.WRecord;

/// <summary>
/// A W record with its detail rows and the rule named by its material type, if any.
/// </summary>
public class DetailModalModel : TestRoomPageModel
{
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    public WRecordDto Record { get; set; }

    public List<WDetailDto> Details { get; set; }

    public WRuleDto Rule { get; set; }

    private readonly IWRecordAppService _service;

    public DetailModalModel(IWRecordAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        Record = await _service.GetAsync(Id);
        Details = await _service.GetDetailsAsync(Id);
        Rule = await _service.GetRuleAsync(Id);
    }
}
