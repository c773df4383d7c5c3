using System;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.TestRoom.Enums;

namespace Zalvotia.Ics.TestRoom.Clients.Dtos;

public class ClientGroupDto : EntityDto<Guid>
{
    public string Name { get; set; }
    public string Remark { get; set; }
}

public class CreateUpdateClientGroupDto
{
    public string Name { get; set; }
    public string Remark { get; set; }
}

/// <summary>
/// Name and Remark, when set, keep the groups whose value contains them.
/// </summary>
public class ClientGroupGetListInput : PagedAndSortedResultRequestDto
{
    public string? Name { get; set; }
    public string? Remark { get; set; }
}

public abstract class TestRoomClientDto : EntityDto<Guid>
{
    public Guid? GroupId { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public string SmsPhoneNumbers { get; set; }
    public Guid? MessageCenterGroupId { get; set; }
    public string Remark { get; set; }
}

public abstract class CreateUpdateTestRoomClientDto
{
    public Guid? GroupId { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public string SmsPhoneNumbers { get; set; }
    public Guid? MessageCenterGroupId { get; set; }
    public string Remark { get; set; }
}

public class YClientDto : TestRoomClientDto
{
    public YAlarmRule AlarmRule { get; set; }
}

public class CreateUpdateYClientDto : CreateUpdateTestRoomClientDto
{
    public YAlarmRule AlarmRule { get; set; }
}

public class WClientDto : TestRoomClientDto
{
    public TestRoomRoundingType RoundingType { get; set; }
}

public class CreateUpdateWClientDto : CreateUpdateTestRoomClientDto
{
    public TestRoomRoundingType RoundingType { get; set; }
}

public class KClientDto : TestRoomClientDto
{
}

public class CreateUpdateKClientDto : CreateUpdateTestRoomClientDto
{
}
