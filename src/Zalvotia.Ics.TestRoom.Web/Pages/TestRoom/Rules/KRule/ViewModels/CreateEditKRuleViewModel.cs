/*
 * Form fields shared by the KRule create and edit modals, mapped to and from the KRule DTOs by the
 * object mapper. Age and the two minimum values carry no range checks.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Rules.KRule.ViewModels;

public class CreateEditKRuleViewModel
{
    [Display(Name = "KRuleCode")]
    public string Code { get; set; }

    [Display(Name = "KRuleStrengthLevel")]
    public string StrengthLevel { get; set; }

    [Display(Name = "KRuleAge")]
    public int Age { get; set; }

    [Display(Name = "KRuleMinYValue")]
    public double MinYValue { get; set; }

    [Display(Name = "KRuleMinZValue")]
    public double MinZValue { get; set; }

    [Display(Name = "KRuleRemark")]
    public string  Remark { get; set; }
}
