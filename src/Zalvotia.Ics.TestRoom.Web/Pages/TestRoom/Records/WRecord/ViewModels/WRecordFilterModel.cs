/*
 * Holds the WRecord list filter values, all optional: four nullable dates plus machine and group
 * number strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Records.WRecord.ViewModels;

public class WRecordFilterModel
{
    [Display(Name = "KRecordRecordTime")]
    [DataType(DataType.Date)]
    public DateTime? BeginDate { get; set; }

    [Display(Name = "KRecordRecordTime")]
    [DataType(DataType.Date)]
    public DateTime? EndDate { get; set; }

    /// <summary>
    /// DataType.DateTime keeps a time of day, unlike the two date-only fields above, so the range
    /// can end at 23:59:59.
    /// </summary>
    [Display(Name = "WRecordStartTime")]
    [DataType(DataType.DateTime)]
    public DateTime? StartTime { get; set; }

    [Display(Name = "WRecordEndTime")]
    [DataType(DataType.DateTime)]
    public DateTime? EndTime { get; set; }

    [Display(Name = "WRecordMachine")]
    public string Machine { get; set; }

    [Display(Name = "WRecordGroupNo")]
    public string GroupNo { get; set; }
}
