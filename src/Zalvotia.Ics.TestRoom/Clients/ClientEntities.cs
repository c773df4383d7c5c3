/*
 * Entities of device groups and devices. ClientGroup holds a name and a remark, and TestRoomClient
 * holds what every device kind shares. Each kind adds one setting of its own: YClient an alarm
 * rule, WClient a rounding type, and KClient nothing.
 */
using System;
using Zalvotia.Ics.TestRoom.Enums;

namespace Zalvotia.Ics.TestRoom.Clients;

public class ClientGroup : TestRoomEntity
{
    public string Name { get; set; }
    public string Remark { get; set; }
}

/// <summary>
/// A device; its records carry its Code (as Machine or DeviceNo).
/// </summary>
public abstract class TestRoomClient : TestRoomEntity
{
    public Guid? GroupId { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public string SmsPhoneNumbers { get; set; }
    public Guid? MessageCenterGroupId { get; set; }
    public string Remark { get; set; }
}

public class YClient : TestRoomClient
{
    public YAlarmRule AlarmRule { get; set; }
}

public class WClient : TestRoomClient
{
    public TestRoomRoundingType RoundingType { get; set; }
}

public class KClient : TestRoomClient
{
}
