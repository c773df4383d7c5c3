/*
 * Form fields for a WRule: a name, a remark and six double thresholds. Five are labelled as
 * minimums and one as a maximum, and none has a validation attribute, so any numeric value binds.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Rules.WRule.ViewModels;

public class CreateEditWRuleViewModel
{
    [Display(Name = "WRuleName")]
    public string Name { get; set; }

    [Display(Name = "WRuleRemark")]
    public string Remark { get; set; }

    [Display(Name = "WRuleMinReL")]
    public double MinReL { get; set; }

    [Display(Name = "WRuleMinRm")]
    public double MinRm { get; set; }

    [Display(Name = "WRuleMinA")]
    public double MinA { get; set; }

    [Display(Name = "WRuleMinAgt")]
    public double MinAgt { get; set; }

    [Display(Name = "WRuleMinRmReL")]
    public double MinRmReL { get; set; }

    [Display(Name = "WRuleMaxRelRel")]
    public double MaxRelRel { get; set; }
}
