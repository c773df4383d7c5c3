/*
 * Transfer objects for test-room records: close entries, the Y, W and K records with their detail
 * rows, the input of the K close action, list filters, and the dashboard statistics. All three
 * record kinds report their state as WRecordState. The list inputs build on ABP's paging and
 * sorting request.
 */
using System;
using System.Collections.Generic;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.TestRoom.Enums;

namespace Zalvotia.Ics.TestRoom.Records.Dtos;

public class TestRoomCloseDto : CreateUpdateTestRoomCloseDto
{
    public Guid Id { get; set; }
}

public class CreateUpdateTestRoomCloseDto
{
    public Guid RecordId { get; set; }
    public DateTime CloseTime { get; set; }
    public Guid CloserId { get; set; }
    public string CloserName { get; set; }
    public string Department { get; set; }
    public string ProblemReason { get; set; }
    public string TreatmentMethod { get; set; }
    public string ProcessingResults { get; set; }
}

public class YRecordDto : EntityDto<Guid>
{
    public string Machine { get; set; }
    public string TestNo { get; set; }
    public DateTime RecordTime { get; set; }
    public double TestResult { get; set; }
    public WRecordState State { get; set; }
}

public class WRecordDto : EntityDto<Guid>
{
    public string Machine { get; set; }
    public string GroupNo { get; set; }
    public int TestType { get; set; }
    public DateTime RecordTime { get; set; }
    public DateTime StartTime { get; set; }
    public DateTime EndTime { get; set; }
    public string MaterialType { get; set; }
    public string Method { get; set; }
    public string Standard { get; set; }
    public WRecordState State { get; set; }
}

public class WDetailDto
{
    public int Index { get; set; }
    public double CircleDo { get; set; }
    public double Lo { get; set; }
    public double FmLoad { get; set; }
    public double FeHLoad { get; set; }
    public double FeLLoad { get; set; }
    public double Rm { get; set; }
    public double ReH { get; set; }
    public double ReL { get; set; }
    public double Agt { get; set; }
    public WRecordState State { get; set; }
}

/// <summary>
/// Carries the record's close fields along with its test data, so the detail modal can prefill the
/// close form straight from it.
/// </summary>
public class KRecordDto : EntityDto<Guid>
{
    public WRecordState State { get; set; }
    /// <summary>
    /// Set to true by KRecordAppService.CloseAsync; the detail modal offers the close form only
    /// while this is false and State is Report.
    /// </summary>
    public bool IsClosed { get; set; }
    public DateTime CloseTime { get; set; }
    public Guid CloserId { get; set; }
    public string CloserName { get; set; }
    public string ProblemReason { get; set; }
    public string TreatmentMethod { get; set; }
    public string ProcessingResults { get; set; }
    public string SourceId { get; set; }
    public DateTime RecordTime { get; set; }
    public DateTime ServerTime { get; set; }
    public string TestNo { get; set; }
    public string Variety { get; set; }
    public string StrengthLevel { get; set; }
    public string Size { get; set; }
    public int Count { get; set; }
    public int Age { get; set; }
    public double TestResult { get; set; }
    public string DeviceNo { get; set; }
    public DateTime CreationTime { get; set; }
    public RecordCreatorDto? Creator { get; set; }
}

public class RecordCreatorDto
{
    public string UserName { get; set; }
}

public class KDetailDto
{
    /// <summary>
    /// KRecordAppService.GetDetailsAsync sorts detail rows by Type first, then by Index within each
    /// type.
    /// </summary>
    public KDetailType Type { get; set; }
    public int Index { get; set; }
    public double Load { get; set; }
    public double Stress { get; set; }
    public double Strain { get; set; }
    public string Remark { get; set; }
}

/// <summary>
/// CloseAsync maps this onto the stored K record, so each field here overwrites the record's
/// same-named field.
/// </summary>
public class CloseKRecordDto
{
    public DateTime CloseTime { get; set; }
    public Guid CloserId { get; set; }
    public string CloserName { get; set; }
    public string ProblemReason { get; set; }
    public string TreatmentMethod { get; set; }
    public string ProcessingResults { get; set; }
}

public class RecordGetListInput : PagedAndSortedResultRequestDto
{
    /// <summary>
    /// Null lists every state; a value keeps only records in that state.
    /// </summary>
    public WRecordState? State { get; set; }
}

/// <summary>
/// Each criterion applies only when set; EndDate covers its whole day.
/// </summary>
public class WRecordGetListInput : RecordGetListInput
{
    /// <summary>
    /// Both dates are cut to their date. BeginDate at 15:00 still admits records from that day's
    /// midnight, and EndDate admits records up to the next midnight, exclusive.
    /// </summary>
    public DateTime? BeginDate { get; set; }
    public DateTime? EndDate { get; set; }
    /// <summary>
    /// These are compared as given: StartTime against the record's own StartTime (at or after), and
    /// EndTime against its EndTime (at or before).
    /// </summary>
    public DateTime? StartTime { get; set; }
    public DateTime? EndTime { get; set; }
    /// <summary>
    /// Machine must match exactly, while GroupNo keeps records whose group number contains it.
    /// </summary>
    public string? Machine { get; set; }
    public string? GroupNo { get; set; }
}

public class TestRoomStatisticsDto
{
    /// <summary>
    /// One block per record kind.
    /// </summary>
    public TestRoomKindStatisticsDto Y { get; set; }
    public TestRoomKindStatisticsDto W { get; set; }
    public TestRoomKindStatisticsDto K { get; set; }
}

public class TestRoomKindStatisticsDto
{
    public int TodayCount { get; set; }

    /// <summary>
    /// OK / (OK + Er) of today's records; null when none of them is judged.
    /// </summary>
    public double? TodayPassRate { get; set; }

    /// <summary>
    /// Initialized empty, so a fresh instance serializes [] rather than null.
    /// </summary>
    public List<TestRoomDayCountDto> Last7Days { get; set; } = new();

    public List<TestRoomLatestRecordDto> Latest { get; set; } = new();
}

public class TestRoomDayCountDto
{
    public DateTime Date { get; set; }
    public int Count { get; set; }
}

public class TestRoomLatestRecordDto
{
    public Guid Id { get; set; }
    public string Machine { get; set; }
    public DateTime RecordTime { get; set; }
    public WRecordState State { get; set; }
}
