/*
 * Page model of the K record detail modal. GET loads the record by the bound Id, its detail rows,
 * and a close form prefilled from the record. POST stamps the current user as closer, maps the
 * form to CloseKRecordDto, closes the record through IKRecordAppService and answers 204 No
 * Content.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.TestRoom.Enums;
using Zalvotia.Ics.TestRoom.Records;
using Zalvotia.Ics.TestRoom.Records.Dtos;
using Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Records.KRecord.ViewModels;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Records.KRecord;

/// <summary>
/// A K record with its detail rows; an alert (Report) that is not closed yet offers the close form.
/// </summary>
public class DetailModalModel : TestRoomPageModel
{
    /// <summary>
    /// Bound on GET from the route or query and posted back from the hidden input, so OnPostAsync
    /// closes the same record the modal showed.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    public KRecordDto Record { get; set; }

    public List<KDetailDto> Details { get; set; }

    [BindProperty]
    public CloseKRecordViewModel CloseViewModel { get; set; }

    public bool CloseMode { get; set; }

    private readonly IKRecordAppService _service;

    public DetailModalModel(IKRecordAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        Record = await _service.GetAsync(Id);
        Details = await _service.GetDetailsAsync(Id);
        CloseViewModel = ObjectMapper.Map<KRecordDto, CloseKRecordViewModel>(Record);
        CloseMode = Record.State == WRecordState.Report && !Record.IsClosed;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        // A request with no user id sends Guid.Empty as CloserId.
        CloseViewModel.CloserId = CurrentUser.Id.GetValueOrDefault();
        await _service.CloseAsync(Id, ObjectMapper.Map<CloseKRecordViewModel, CloseKRecordDto>(CloseViewModel));
        return NoContent();
    }
}
