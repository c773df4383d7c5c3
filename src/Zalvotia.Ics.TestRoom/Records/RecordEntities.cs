/*
 * Plain data classes for three kinds of test record (Y, W and K), the detail rows of W and K
 * records, and a separate close entry; none of them holds logic. Detail rows and TestRoomClose
 * refer to their record only through a Guid RecordId, with no navigation property, so queries must
 * join on it themselves. All three record kinds use WRecordState for State. The statistics service
 * matches Machine, or DeviceNo for K, against a client's Code.
 */
using System;
using Zalvotia.Ics.TestRoom.Enums;

namespace Zalvotia.Ics.TestRoom.Records;

public class TestRoomClose : TestRoomEntity
{
    /// <summary>
    /// A bare Guid: nothing here says which record kind it points to or checks that the record
    /// exists.
    /// </summary>
    public Guid RecordId { get; set; }
    public DateTime CloseTime { get; set; }
    public Guid CloserId { get; set; }
    public string CloserName { get; set; }
    public string Department { get; set; }
    public string ProblemReason { get; set; }
    public string TreatmentMethod { get; set; }
    public string ProcessingResults { get; set; }
}

public class YRecord : TestRoomEntity, ITestRoomRecord
{
    /// <summary>
    /// Compared with YClient.Code when statistics are filtered by group, so it must equal the
    /// client's code for the record to be counted.
    /// </summary>
    public string Machine { get; set; }
    public string TestNo { get; set; }
    public DateTime RecordTime { get; set; }
    public double TestResult { get; set; }
    /// <summary>
    /// Only OK and Er count toward the statistics pass rate; records in other states still count in
    /// the daily totals.
    /// </summary>
    public WRecordState State { get; set; }
}

public class WRecord : TestRoomEntity, ITestRoomRecord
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

public class WDetail : TestRoomEntity
{
    public Guid RecordId { get; set; }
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

public class KRecord : TestRoomEntity, ITestRoomRecord
{
    public WRecordState State { get; set; }
    public bool IsClosed { get; set; }
    /// <summary>
    /// This is a non-nullable DateTime, so a record that has not been closed holds
    /// default(DateTime) here; read IsClosed to tell the two apart.
    /// </summary>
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
    /// <summary>
    /// Stands in for Machine on K records: the statistics service projects it as Machine and
    /// matches it against KClient codes.
    /// </summary>
    public string DeviceNo { get; set; }
    public DateTime CreationTime { get; set; }
    public string CreatorName { get; set; }
}

public class KDetail : TestRoomEntity
{
    public Guid RecordId { get; set; }
    public KDetailType Type { get; set; }
    public int Index { get; set; }
    public double Load { get; set; }
    public double Stress { get; set; }
    public double Strain { get; set; }
    public string Remark { get; set; }
}
