/*
 * Holds the form fields for closing a KRecord, with validation limits on each text field.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Records.KRecord.ViewModels;

public class CloseKRecordViewModel
{
    /// <summary>
    /// This is a non-nullable bool, so binding leaves false when the field is missing, and Required
    /// never fails on it.
    /// </summary>
    [Required][Display(Name = "IsClosed")]
    public bool IsClosed { get; set; }

    /// <summary>
    /// DataType.Date makes the field render as a date input.
    /// </summary>
    [Required]
    [Display(Name = "CloseTime")]
    [DataType(DataType.Date)]
    public DateTime CloseTime { get; set; }

    /// <summary>
    /// DynamicFormIgnore keeps this field out of ABP's generated form, so its value must be set
    /// some other way.
    /// </summary>
    [Required]
    [DynamicFormIgnore]
    [Display(Name = "CloserId")]
    public Guid CloserId { get; set; }

    /// <summary>
    /// Validation rejects names longer than 64 characters.
    /// </summary>
    [Required]
    [Display(Name = "CloserName")]
    [MaxLength(64)]
    public string CloserName { get; set; } = default!;

    /// <summary>
    /// This field and the two after it each accept up to 2048 characters.
    /// </summary>
    [Required]
    [Display(Name = "ProblemReason")]
    [MaxLength(2048)]
    public string ProblemReason { get; set; } = default!;

    [Required]
    [Display(Name = "TreatmentMethod")]
    [MaxLength(2048)]
    public string TreatmentMethod { get; set; } = default!;

    [Required]
    [Display(Name = "ProcessingResults")]
    [MaxLength(2048)]
    public string ProcessingResults { get; set; } = default!;
}
