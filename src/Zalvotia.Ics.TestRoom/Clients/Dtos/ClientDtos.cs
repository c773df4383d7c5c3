/*
 * Transfer objects of groups and devices. Each read DTO derives from its create/update DTO and
 * only adds Id, so the pair carries the same fields and AutoMapper maps them by name. The device
 * DTOs share CreateUpdateTestRoomClientDto, which mirrors TestRoomClient.
 */
using System;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.TestRoom.Enums;

namespace Zalvotia.Ics.TestRoom.Clients.Dtos;

public class ClientGroupDto : CreateUpdateClientGroupDto
{
    public Guid Id { get; set; }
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
    /// <summary>
    /// ClientGroupAppService.ApplyFilter tests these with string.IsNullOrEmpty, so null and an
    /// empty string both mean no filter.
    /// </summary>
    public string? Name { get; set; }
    public string? Remark { get; set; }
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

public class YClientDto : CreateUpdateYClientDto
{
    public Guid Id { get; set; }
}

public class CreateUpdateYClientDto : CreateUpdateTestRoomClientDto
{
    public YAlarmRule AlarmRule { get; set; }
}

public class WClientDto : CreateUpdateWClientDto
{
    public Guid Id { get; set; }
}

public class CreateUpdateWClientDto : CreateUpdateTestRoomClientDto
{
    public TestRoomRoundingType RoundingType { get; set; }
}

public class KClientDto : CreateUpdateKClientDto
{
    public Guid Id { get; set; }
}

/// <summary>
/// Adds nothing, matching KClient, which has no setting beyond the shared ones.
/// </summary>
public class CreateUpdateKClientDto : CreateUpdateTestRoomClientDto
{
}
