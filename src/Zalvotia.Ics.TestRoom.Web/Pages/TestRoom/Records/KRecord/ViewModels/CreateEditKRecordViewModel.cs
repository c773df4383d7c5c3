/*
 * Holds the fields for creating or editing a KRecord: closing details, source and timing data, and
 * test specimen data with its result. No property has validation attributes, so this class
 * enforces no required fields or length limits.
 */
using Zalvotia.Ics.TestRoom.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Records.KRecord.ViewModels;

public class CreateEditKRecordViewModel
{
	/// <summary>
	/// The State property is typed as WRecordState from the shared Enums namespace.
	/// </summary>
	[Display(Name = "KRecordState")]
	public WRecordState State { get; set; }

	/// <summary>
	/// These closing fields match those in CloseKRecordViewModel but carry none of its Required or
	/// MaxLength checks.
	/// </summary>
	[Display(Name = "KRecordIsClosed")]
	public bool IsClosed { get; set; }

	[Display(Name = "KRecordCloseTime")]
	public DateTime CloseTime { get; set; }

	[Display(Name = "KRecordCloserId")]
	public Guid CloserId { get; set; }

	[Display(Name = "KRecordCloserName")]
	public string CloserName { get; set; } = default!;

	[Display(Name = "KRecordProblemReason")]
	public string ProblemReason { get; set; } = default!;

	[Display(Name = "KRecordTreatmentMethod")]
	public string TreatmentMethod { get; set; } = default!;

	[Display(Name = "KRecordProcessingResults")]
	public string ProcessingResults { get; set; } = default!;

	[Display(Name = "KRecordSourceId")]
	public string SourceId { get; set; } = default!;

	/// <summary>
	/// RecordTime and ServerTime are separate DateTime values, and both bind from the form.
	/// </summary>
	[Display(Name = "KRecordRecordTime")]
	public DateTime RecordTime { get; set; }

	[Display(Name = "KRecordServerTime")]
	public DateTime ServerTime { get; set; }

	[Display(Name = "KRecordTestNo")]
	public string TestNo { get; set; } = default!;

	[Display(Name = "KRecordVariety")]
	public string Variety { get; set; } = default!;

	[Display(Name = "KRecordStrengthLevel")]
	public string StrengthLevel { get; set; } = default!;

	[Display(Name = "KRecordSize")]
	public string Size { get; set; } = default!;

	/// <summary>
	/// Count and Age are ints and TestResult is a double, so non-numeric input fails model binding.
	/// </summary>
	[Display(Name = "KRecordCount")]
	public int Count { get; set; }

	[Display(Name = "KRecordAge")]
	public int Age { get; set; }

	[Display(Name = "KRecordTestResult")]
	public double TestResult { get; set; }
}
