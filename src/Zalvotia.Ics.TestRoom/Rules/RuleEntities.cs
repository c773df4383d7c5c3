/*
 * Stored rule rows for K and W. The classes hold data only and do no validation, so duplicate
 * Codes or Names, negative limits and any Age are kept as given.
 */
namespace Zalvotia.Ics.TestRoom.Rules;

public class KRule : TestRoomEntity
{
    public string Code { get; set; }
    public string StrengthLevel { get; set; }
    public int Age { get; set; }
    public double MinYValue { get; set; }
    public double MinZValue { get; set; }
    public string Remark { get; set; }
}

/// <summary>
/// Limits for W records whose MaterialType equals <see cref="Name"/>.
/// </summary>
public class WRule : TestRoomEntity
{
    public string Name { get; set; }
    public string Remark { get; set; }
    public double MinReL { get; set; }
    public double MinRm { get; set; }
    public double MinA { get; set; }
    public double MinAgt { get; set; }
    public double MinRmReL { get; set; }
    public double MaxRelRel { get; set; }
}
