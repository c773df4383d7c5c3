// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Bundling: contributors list files; abp-script and abp-style
// emit each file once per request.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bundling;

public class BundleConfigurationContext
{
    public List<string> Files { get; } = new();
}

public abstract class BundleContributor
{
    public virtual void ConfigureBundle(BundleConfigurationContext context)
    {
    }
}

public static class BundleFiles
{
    public static IEnumerable<string> Of(IEnumerable<Type> contributorTypes)
    {
        var context = new BundleConfigurationContext();
        // Contributors are created and called only in the given order. ABP also adds, first, the
        // contributors each one names in DependsOn; this stub skips that.
        foreach (var type in contributorTypes ?? Array.Empty<Type>())
        {
            ((BundleContributor)Activator.CreateInstance(type)!).ConfigureBundle(context);
        }

        return context.Files;
    }

    /// <summary>
    /// The tags for the files not yet written in this request.
    /// </summary>
    public static string Tags(HttpContext httpContext, IEnumerable<string> files, bool style)
    {
        var written = (HashSet<string>)(httpContext.Items[typeof(BundleFiles)] ??= new HashSet<string>());
        return string.Concat(files.Where(written.Add).Select(file => style
            ? $"<link rel=\"stylesheet\" href=\"{file}\" />\n"
            : $"<script src=\"{file}\"></script>\n"));
    }
}

public abstract class AbpBundleItemTagHelper : TagHelper
{
    public string Src { get; set; }
    public Type Type { get; set; }

    [ViewContext]
    [HtmlAttributeNotBound]
    public ViewContext ViewContext { get; set; }

    protected abstract bool IsStyle { get; }

    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        output.TagName = null;
        var files = Src != null ? new[] { Src } : BundleFiles.Of(new[] { Type });
        output.Content.SetHtmlContent(BundleFiles.Tags(ViewContext.HttpContext, files, IsStyle));
    }
}

[HtmlTargetElement("abp-script", TagStructure = TagStructure.WithoutEndTag)]
public class AbpScriptTagHelper : AbpBundleItemTagHelper
{
    protected override bool IsStyle => false;
}

[HtmlTargetElement("abp-style", TagStructure = TagStructure.WithoutEndTag)]
public class AbpStyleTagHelper : AbpBundleItemTagHelper
{
    protected override bool IsStyle => true;
}
