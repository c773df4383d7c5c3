// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Bootstrap's abp-dynamic-form, abp-form-content and abp-input: Bootstrap
// fields generated from a model's properties and their attributes.
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.Routing;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.Extensions.Localization;
using Volo.Abp.AspNetCore.Mvc.DataAnnotations;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

public abstract class AbpFormFieldTagHelper : TagHelper
{
    protected IHtmlGenerator Generator { get; }
    protected IStringLocalizerFactory LocalizerFactory { get; }
    protected AbpMvcDataAnnotationsLocalizationOptions LocalizationOptions { get; }

    [ViewContext]
    [HtmlAttributeNotBound]
    public ViewContext ViewContext { get; set; }

    protected AbpFormFieldTagHelper(IHtmlGenerator generator, IStringLocalizerFactory localizerFactory, AbpMvcDataAnnotationsLocalizationOptions localizationOptions)
    {
        Generator = generator;
        LocalizerFactory = localizerFactory;
        LocalizationOptions = localizationOptions;
    }

    /// <summary>
    /// The label, control and validation message of one property, or nothing for a DynamicFormIgnore one.
    /// </summary>
    protected IHtmlContent Field(ModelExplorer explorer, string name)
    {
        var property = explorer.Metadata.ContainerType?.GetProperty(explorer.Metadata.PropertyName!);
        if (property?.GetCustomAttribute<DynamicFormIgnoreAttribute>() != null)
        {
            return HtmlString.Empty;
        }

        if (property?.GetCustomAttribute<HiddenInputAttribute>() != null)
        {
            return Generator.GenerateHidden(ViewContext, explorer, name, explorer.Model, false, null);
        }

        var type = Nullable.GetUnderlyingType(explorer.ModelType) ?? explorer.ModelType;
        var size = property?.GetCustomAttribute<FormControlSizeAttribute>()?.Size switch
        {
            AbpFormControlSize.Small => " form-control-sm",
            AbpFormControlSize.Large => " form-control-lg",
            _ => ""
        };
        var selectItems = property?.GetCustomAttribute<SelectItemsAttribute>();
        var textArea = property?.GetCustomAttribute<TextAreaAttribute>();
        var dataType = property?.GetCustomAttribute<DataTypeAttribute>()?.DataType;
        TagBuilder control;
        if (type == typeof(bool))
        {
            control = Generator.GenerateCheckBox(ViewContext, explorer, name, null, new { @class = "form-check-input" });
        }
        else if (selectItems != null || type.IsEnum)
        {
            var items = selectItems != null
                ? (IEnumerable<SelectListItem>)ViewContext.ViewData.Model.GetType().GetProperty(selectItems.ItemsListPropertyName)!.GetValue(ViewContext.ViewData.Model)
                : EnumItems(type, explorer.Metadata.ContainerType ?? type);
            control = Generator.GenerateSelect(ViewContext, explorer, null, name, items ?? Array.Empty<SelectListItem>(), false, new { @class = "form-select" + size });
        }
        else if (textArea != null)
        {
            control = Generator.GenerateTextArea(ViewContext, explorer, name, textArea.Rows, 0, new { @class = "form-control" + size });
        }
        else
        {
            var (inputType, format) = dataType switch
            {
                DataType.Date => ("date", "{0:yyyy-MM-dd}"),
                DataType.DateTime => ("datetime-local", "{0:yyyy-MM-ddTHH:mm:ss}"),
                _ when type == typeof(DateTime) => ("datetime-local", "{0:yyyy-MM-ddTHH:mm:ss}"),
                _ when type.IsPrimitive || type == typeof(decimal) => ("number", null),
                _ => ("text", null)
            };
            var attributes = new Dictionary<string, object> { ["class"] = "form-control" + size, ["type"] = inputType };
            if (inputType == "number")
            {
                attributes["step"] = "any";
            }

            // A number of an empty form shows its default, so that a field left as it is posts 0.
            var value = explorer.Model ?? (inputType == "number" && type == explorer.ModelType ? Activator.CreateInstance(type) : null);
            control = Generator.GenerateTextBox(ViewContext, explorer, name, value, format, attributes);
        }

        var label = Generator.GenerateLabel(ViewContext, explorer, name, null, new { @class = type == typeof(bool) ? "form-check-label" : "form-label" });
        var validation = Generator.GenerateValidationMessage(ViewContext, explorer, name, null, "span", new { @class = "text-danger" });
        var field = new HtmlContentBuilder();
        field.AppendHtml($"<div class=\"mb-3{(type == typeof(bool) ? " form-check" : "")}\">");
        field.AppendHtml(type == typeof(bool) ? control : label);
        field.AppendHtml(type == typeof(bool) ? label : control);
        field.AppendHtml(validation);
        field.AppendHtml("</div>");
        return field;
    }

    private IEnumerable<SelectListItem> EnumItems(Type enumType, Type containerType)
    {
        var localizer = LocalizerFactory.Create(LocalizationOptions.ResourceOf(containerType));
        // Each option uses the member name as its value and looks up only the key
        // EnumTypeName.MemberName, whereas ABP's enum localizer also tries other keys, such as one
        // prefixed with Enum:.
        return Enum.GetNames(enumType).Select(name => new SelectListItem(localizer[enumType.Name + "." + name].Value, name));
    }
}

/// <summary>
/// Only asp-for is bound in this stub, whereas ABP's abp-input also takes attributes such as label
/// and suppress-label; because the tag name is cleared, any such attribute is dropped rather than
/// rendered.
/// </summary>
[HtmlTargetElement("abp-input", TagStructure = TagStructure.WithoutEndTag)]
public class AbpInputTagHelper : AbpFormFieldTagHelper
{
    [HtmlAttributeName("asp-for")]
    public ModelExpression For { get; set; }

    public AbpInputTagHelper(IHtmlGenerator generator, IStringLocalizerFactory localizerFactory, AbpMvcDataAnnotationsLocalizationOptions localizationOptions)
        : base(generator, localizerFactory, localizationOptions)
    {
    }

    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        output.TagName = null;
        output.Content.SetHtmlContent(Field(For.ModelExplorer, For.Name));
    }
}

/// <summary>
/// This stub never renders a submit button, whereas ABP's abp-dynamic-form adds one when its
/// submit-button attribute is true.
/// </summary>
[HtmlTargetElement("abp-dynamic-form")]
public class AbpDynamicFormTagHelper : AbpFormFieldTagHelper
{
    [HtmlAttributeName("abp-model")]
    public ModelExpression Model { get; set; }

    [HtmlAttributeName("asp-page")]
    public string Page { get; set; }

    private readonly IUrlHelperFactory _urlHelperFactory;

    public AbpDynamicFormTagHelper(IHtmlGenerator generator, IStringLocalizerFactory localizerFactory,
        AbpMvcDataAnnotationsLocalizationOptions localizationOptions, IUrlHelperFactory urlHelperFactory)
        : base(generator, localizerFactory, localizationOptions)
    {
        _urlHelperFactory = urlHelperFactory;
    }

    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        var fields = new HtmlContentBuilder();
        foreach (var property in Model.ModelExplorer.Properties)
        {
            fields.AppendHtml(Field(property, Model.Name + "." + property.Metadata.PropertyName));
        }

        var placeholder = new AbpFormContentTagHelper.Fields(fields);
        context.Items[typeof(AbpFormContentTagHelper)] = placeholder;
        var content = await output.GetChildContentAsync();
        output.TagName = "form";
        output.TagMode = TagMode.StartTagAndEndTag;
        output.Attributes.SetAttribute("method", "post");
        output.Attributes.SetAttribute("action", _urlHelperFactory.GetUrlHelper(ViewContext).Page(Page));
        output.Content.SetHtmlContent(Generator.GenerateAntiforgery(ViewContext));
        output.Content.AppendHtml(placeholder.Placed ? HtmlString.Empty : fields);
        output.Content.AppendHtml(content);
    }
}

/// <summary>
/// Where the dynamic form puts its fields; without it they come first.
/// </summary>
[HtmlTargetElement("abp-form-content", TagStructure = TagStructure.WithoutEndTag)]
public class AbpFormContentTagHelper : TagHelper
{
    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        var fields = (Fields)context.Items[typeof(AbpFormContentTagHelper)];
        output.TagName = null;
        output.Content.SetHtmlContent(fields.Content);
        fields.Placed = true;
    }

    public class Fields
    {
        public IHtmlContent Content { get; }
        public bool Placed { get; set; }

        public Fields(IHtmlContent content)
        {
            Content = content;
        }
    }
}
