/*
 * Form model for creating or editing a client. It has the same group dropdown, required Code and
 * Name, and message-center group selector as the other client form. It adds a required-by-type
 * RoundingType. Because the enum is non-nullable, a form that omits it leaves the enum's default
 * value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.TestRoom.Enums;
using Zalvotia.Ics.MessageCenter.Web.EasySelectors;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.WClient.ViewModels;

public class CreateEditWClientViewModel
{
    [SelectItems("GroupList")]
    [Display(Name = "ClientGroupName")]
    public Guid? GroupId { get; set; }

    [Required]
    [Display(Name = "WClientCode")]
    public string Code { get; set; }

    [Required]
    [Display(Name = "WClientName")]
    public string Name { get; set; }

    [Display(Name = "WClientRoundingType")]
    public TestRoomRoundingType RoundingType { get; set; }

    /// <summary>
    /// Unlike the other fields, this label key has no client-type prefix.
    /// </summary>
    [Display(Name = "SmsPhoneNumbers")]
    public string SmsPhoneNumbers { get; set; }

    [MessageGroupEasySelector("/api/ics/message-center/users/group",
        "/api/ics/message-center/users/group/{id}", "id", "name", "id", "items", "MessageCenter",
        "filter", 10, true, false)]
    [Display(Name = "ClientMessageCenterGroupId")]
    public Guid? MessageCenterGroupId { get; set; }

    [TextArea(Rows = 3)]
    [Display(Name = "WClientRemark")]
    public string Remark { get; set; }
}
