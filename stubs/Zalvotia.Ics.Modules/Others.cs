// Stand-in for the maker's MessageCenter selector attribute, Theme.Home card tag helper and ECharts script
// contributors, and for Bangle's tag helper namespace.
using System;
using System.Net;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;

namespace Zalvotia.Ics.MessageCenter.Web.EasySelectors
{
    /// <summary>
    /// Marks a message-center group field. The message center is not here, so the form shows a plain input.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class MessageGroupEasySelectorAttribute : Attribute
    {
        public MessageGroupEasySelectorAttribute(string getListUrl, string getUrl, string keyPropertyName,
            string displayPropertyName, string valuePropertyName, string itemsPropertyName, string moduleName,
            string filterParamName, int maxResultCount, bool hideSubText, bool multiple)
        {
        }
    }
}

namespace Zalvotia.Ics.Theme.Home.TagHelpers
{
    /// <summary>
    /// A titled card of the home page.
    /// </summary>
    [HtmlTargetElement("eui-home-card")]
    public class EuiHomeCardTagHelper : TagHelper
    {
        public string Title { get; set; }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Attributes.SetAttribute("class", "card mb-3 position-relative text-bg-primary");
            output.PreContent.SetHtmlContent($"<div class=\"card-header\">{WebUtility.HtmlEncode(Title)}</div><div class=\"card-body\">");
            output.PostContent.SetHtmlContent("</div>");
        }
    }
}

namespace Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts
{
    public class EchartsScriptContributor : BundleContributor
    {
        public override void ConfigureBundle(BundleConfigurationContext context)
        {
            context.Files.Add("/libs/echarts/echarts.min.js");
        }
    }

    public class EchartsHelperScriptContributor : EchartsScriptContributor
    {
    }
}

namespace Bangle.Abp.TagHelperPlus
{
    internal static class NamespaceMarker
    {
    }
}
