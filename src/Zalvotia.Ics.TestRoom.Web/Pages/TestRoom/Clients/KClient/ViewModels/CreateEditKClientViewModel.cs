/*
 * Form model for creating or editing a client. Code and Name are required. GroupId draws its
 * choices from the page model's GroupList property. MessageCenterGroupId is chosen through a
 * selector that queries the message-center group endpoints, including a per-id lookup.
 * SmsPhoneNumbers is a single free-text string whose format is not checked here.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.MessageCenter.Web.EasySelectors;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.KClient.ViewModels;

public class CreateEditKClientViewModel
{
    [SelectItems("GroupList")]
    [Display(Name = "ClientGroupName")]
    public Guid? GroupId { get; set; }

    [Required]
    [Display(Name = "KClientCode")]
    public string Code { get; set; }

    [Required]
    [Display(Name = "KClientName")]
    public string Name { get; set; }

    [Display(Name = "KClientSmsPhoneNumbers")]
    public string SmsPhoneNumbers { get; set; }

    [MessageGroupEasySelector("/api/ics/message-center/users/group",
        "/api/ics/message-center/users/group/{id}", "id", "name", "id", "items", "MessageCenter",
        "filter", 10, true, false)]
    [Display(Name = "ClientMessageCenterGroupId")]
    public Guid? MessageCenterGroupId { get; set; }

    [TextArea(Rows = 3)]
    [Display(Name = "KClientRemark")]
    public string Remark { get; set; }
}
