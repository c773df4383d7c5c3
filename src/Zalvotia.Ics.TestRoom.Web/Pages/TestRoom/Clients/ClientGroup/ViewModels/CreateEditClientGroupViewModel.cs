/*
 * Form model for creating or editing a client group: Name is required, and Remark is a three-row
 * text area.
 */
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.ClientGroup.ViewModels;

public class CreateEditClientGroupViewModel
{
    [Required]
    [Display(Name = "ClientGroupName")]
    public string Name { get; set; }

    [TextArea(Rows = 3)]
    [Display(Name = "ClientGroupRemark")]
    public string Remark { get; set; }
}
