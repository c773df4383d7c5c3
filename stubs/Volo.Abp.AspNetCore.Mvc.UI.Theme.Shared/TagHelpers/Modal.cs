// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Bootstrap's modal tag helpers: Bootstrap 5 modal markup.
using System;
using System.Net;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Modal;

public enum AbpModalSize
{
    Default,
    Small,
    Large,
    ExtraLarge
}

[Flags]
public enum AbpModalButtons
{
    None = 0,
    Save = 1,
    Cancel = 2,
    Close = 4
}

[HtmlTargetElement("abp-modal")]
public class AbpModalTagHelper : TagHelper
{
    public AbpModalSize Size { get; set; }

    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        var size = Size switch
        {
            AbpModalSize.Small => " modal-sm",
            AbpModalSize.Large => " modal-lg",
            AbpModalSize.ExtraLarge => " modal-xl",
            _ => ""
        };
        output.TagName = "div";
        output.TagMode = TagMode.StartTagAndEndTag;
        output.Attributes.SetAttribute("class", "modal fade");
        output.Attributes.SetAttribute("tabindex", "-1");
        // The dialog here is always scrollable and never centered, whereas ABP's abp-modal adds
        // those classes only when its scrollable and centered attributes are set.
        output.PreContent.SetHtmlContent($"<div class=\"modal-dialog modal-dialog-scrollable{size}\"><div class=\"modal-content\">");
        output.PostContent.SetHtmlContent("</div></div>");
    }
}

[HtmlTargetElement("abp-modal-header")]
public class AbpModalHeaderTagHelper : TagHelper
{
    public string Title { get; set; }

    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        output.TagName = "div";
        output.TagMode = TagMode.StartTagAndEndTag;
        output.Attributes.SetAttribute("class", "modal-header");
        output.PreContent.SetHtmlContent($"<h5 class=\"modal-title\">{WebUtility.HtmlEncode(Title)}</h5>");
        output.PostContent.SetHtmlContent("<button type=\"button\" class=\"btn-close\" data-bs-dismiss=\"modal\"></button>");
    }
}

[HtmlTargetElement("abp-modal-body")]
public class AbpModalBodyTagHelper : TagHelper
{
    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        output.TagName = "div";
        output.TagMode = TagMode.StartTagAndEndTag;
        output.Attributes.SetAttribute("class", "modal-body");
    }
}

[HtmlTargetElement("abp-modal-footer")]
public class AbpModalFooterTagHelper : TagHelper
{
    public AbpModalButtons Buttons { get; set; }

    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        output.TagName = "div";
        output.TagMode = TagMode.StartTagAndEndTag;
        output.Attributes.SetAttribute("class", "modal-footer");
        if (Buttons.HasFlag(AbpModalButtons.Cancel))
        {
            // The button captions are fixed Chinese text in this stub, whereas ABP takes them from
            // its localization resources.
            output.PostContent.AppendHtml("<button type=\"button\" class=\"btn btn-secondary\" data-bs-dismiss=\"modal\">取消</button>");
        }

        if (Buttons.HasFlag(AbpModalButtons.Close))
        {
            output.PostContent.AppendHtml("<button type=\"button\" class=\"btn btn-secondary\" data-bs-dismiss=\"modal\">关闭</button>");
        }

        if (Buttons.HasFlag(AbpModalButtons.Save))
        {
            output.PostContent.AppendHtml("<button type=\"submit\" class=\"btn btn-primary\">保存</button>");
        }
    }
}
