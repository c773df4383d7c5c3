// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Bootstrap's form attributes, read by abp-dynamic-form and abp-input.
using System;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

public enum AbpFormControlSize
{
    Default,
    Small,
    Medium,
    Large
}

[AttributeUsage(AttributeTargets.Property)]
public class FormControlSizeAttribute : Attribute
{
    public AbpFormControlSize Size { get; }

    public FormControlSizeAttribute(AbpFormControlSize size)
    {
        Size = size;
    }
}

[AttributeUsage(AttributeTargets.Property)]
public class TextAreaAttribute : Attribute
{
    public int Rows { get; set; }
}

[AttributeUsage(AttributeTargets.Property)]
public class SelectItemsAttribute : Attribute
{
    public string ItemsListPropertyName { get; }

    public SelectItemsAttribute(string itemsListPropertyName)
    {
        ItemsListPropertyName = itemsListPropertyName;
    }
}

[AttributeUsage(AttributeTargets.Property)]
public class DynamicFormIgnoreAttribute : Attribute
{
}
