namespace Zalvotia.Ics.TestRoom.Enums;

public enum WRecordState
{
    UnJudge = 0,
    Er = 1,
    OK = 2,
    Report = 3
}

public enum KDetailType
{
    Y,
    Z
}

public enum YAlarmRule
{
    Alarm_Single = 0,
    Alarm_Cumulative = 1
}

/// <summary>
/// Rounding used by a W client's device; stored only.
/// </summary>
public enum TestRoomRoundingType
{
    None = 0,
    One = 1,
    Five = 2
}
