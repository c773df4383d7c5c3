/*
 * Carries the close form for a Y record, with the same fields and limits as the W record close
 * form.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Records.YRecord.ViewModels;

public class CloseYRecordViewModel
{
    [Required]
    [Display(Name = "IsClosed")]
    public bool IsClosed { get; set; }

    /// <summary>
    /// The date-only input binds a midnight time, so any time of day is dropped.
    /// </summary>
    [Required]
    [Display(Name = "CloseTime")]
    [DataType(DataType.Date)]
    public DateTime CloseTime { get; set; }

    /// <summary>
    /// Left out of ABP's generated form, so the user gets no input for the closer id.
    /// </summary>
    [Required]
    [Display(Name = "CloserId")]
    [DynamicFormIgnore]
    public Guid CloserId { get; set; }

    /// <summary>
    /// MaxLength lets model validation reject a name over 64 characters before any save.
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
