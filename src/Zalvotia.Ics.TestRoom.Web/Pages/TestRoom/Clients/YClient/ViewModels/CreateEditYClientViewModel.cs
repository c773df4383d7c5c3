/*
 * Form model for creating or editing a Y device. The web AutoMapper profile maps it to
 * CreateUpdateYClientDto on save and fills it from YClientDto on edit. Display names are
 * localization keys resolved through TestRoomResource.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.TestRoom.Enums;
using Zalvotia.Ics.MessageCenter.Web.EasySelectors;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.YClient.ViewModels;

public class CreateEditYClientViewModel
{
    /// <summary>
    /// The group options come from the page model's GroupList property; a null GroupId leaves the
    /// device without a group.
    /// </summary>
    [SelectItems("GroupList")]
    [Display(Name = "ClientGroupName")]
    public Guid? GroupId { get; set; }

    [Required]
    [Display(Name = "YClientCode")]
    public string Code { get; set; }

    [Required]
    [Display(Name = "YClientName")]
    public string Name { get; set; }

    [Display(Name = "YClientAlarmRule")]
    public YAlarmRule AlarmRule { get; set; }

    [Display(Name = "SmsPhoneNumbers")]
    public string SmsPhoneNumbers { get; set; }

    [MessageGroupEasySelector("/api/ics/message-center/users/group",
        "/api/ics/message-center/users/group/{id}", "id", "name", "id", "items", "MessageCenter",
        "filter", 10, true, false)]
    [Display(Name = "ClientMessageCenterGroupId")]
    public Guid? MessageCenterGroupId { get; set; }

    [TextArea(Rows = 3)]
    [Display(Name = "YClientRemark")]
    public string Remark { get; set; }
}
