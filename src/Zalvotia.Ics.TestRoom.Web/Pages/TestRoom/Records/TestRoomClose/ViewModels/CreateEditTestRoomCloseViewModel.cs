/*
 * Holds the form fields for creating or editing a TestRoomClose record: who closed it, when, and
 * how the problem was handled. No property has validation attributes.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Records.TestRoomClose.ViewModels;

public class CreateEditTestRoomCloseViewModel
{
    /// <summary>
    /// RecordId is a Guid that is bound like any other field, so the form must supply it.
    /// </summary>
    [Display(Name = "TestRoomCloseRecordId")]
    public Guid RecordId { get; set; }

    [Display(Name = "TestRoomCloseCloseTime")]
    public DateTime CloseTime { get; set; }

    [Display(Name = "TestRoomCloseCloserId")]
    public Guid CloserId { get; set; }

    [Display(Name = "TestRoomCloseCloserName")]
    public string CloserName { get; set; } = default!;

    [Display(Name = "TestRoomCloseDepartment")]
    public string Department { get; set; } = default!;

    [Display(Name = "TestRoomCloseProblemReason")]
    public string ProblemReason { get; set; } = default!;

    [Display(Name = "TestRoomCloseTreatmentMethod")]
    public string TreatmentMethod { get; set; } = default!;

    [Display(Name = "TestRoomCloseProcessingResults")]
    public string ProcessingResults { get; set; } = default!;
}
