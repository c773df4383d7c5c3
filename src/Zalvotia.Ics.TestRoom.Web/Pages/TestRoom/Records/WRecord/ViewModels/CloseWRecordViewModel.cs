/*
 * Carries the form fields for closing a W record, checked by data annotations during model
 * validation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Records.WRecord.ViewModels;

public class CloseWRecordViewModel
{
    [Required]
    [Display(Name = "IsClosed")]
    public bool IsClosed { get; set; }

    /// <summary>
    /// DataType.Date renders a date-only input, so the bound value has a midnight time part.
    /// </summary>
    [Required]
    [Display(Name = "CloseTime")]
    [DataType(DataType.Date)]
    public DateTime CloseTime { get; set; }

    /// <summary>
    /// DynamicFormIgnore keeps this field out of ABP's generated form, so no input is rendered for
    /// it.
    /// </summary>
    [Required]
    [Display(Name = "CloserId")]
    [DynamicFormIgnore]
    public Guid CloserId { get; set; }

    /// <summary>
    /// The closer name is capped at 64 characters, and the three text fields below at 2048 each.
    /// </summary>
    [Required]
    [MaxLength(64)]
    [Display(Name = "CloserName")]
    public string CloserName { get; set; }

    [Required]
    [MaxLength(2048)]
    [Display(Name = "ProblemReason")]
    public string ProblemReason { get; set; }

    [Required]
    [MaxLength(2048)]
    [Display(Name = "TreatmentMethod")]
    public string TreatmentMethod { get; set; }
    
    [Required]
    [MaxLength(2048)]
    [Display(Name = "ProcessingResults")]
    public string ProcessingResults { get; set; }
}
