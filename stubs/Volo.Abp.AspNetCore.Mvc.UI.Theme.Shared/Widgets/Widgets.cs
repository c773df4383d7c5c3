// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Widgets: wraps each rendered widget with its name and collects
// its script and style files for the layout.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.AspNetCore.Mvc.UI.Widgets;

/// <summary>
/// ABP's WidgetAttribute also carries required policies and a refresh URL; this stub has neither,
/// so a widget renders without any permission check.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class WidgetAttribute : Attribute
{
    public string[] ScriptFiles { get; set; }
    public string[] StyleFiles { get; set; }
    public Type[] ScriptTypes { get; set; }
    public Type[] StyleTypes { get; set; }
    public bool AutoInitialize { get; set; }
}

/// <summary>
/// The widgets rendered during one request, in order.
/// </summary>
public class PageWidgetManager : IScopedDependency
{
    public List<WidgetAttribute> Widgets { get; } = new();

    public IEnumerable<string> GetScriptFiles() =>
        Widgets.SelectMany(w => BundleFiles.Of(w.ScriptTypes).Concat(w.ScriptFiles ?? Array.Empty<string>())).Distinct();

    public IEnumerable<string> GetStyleFiles() =>
        Widgets.SelectMany(w => BundleFiles.Of(w.StyleTypes).Concat(w.StyleFiles ?? Array.Empty<string>())).Distinct();
}

public class WidgetViewComponentInvokerFactory : IViewComponentInvokerFactory
{
    private readonly IViewComponentInvokerFactory _inner;

    public WidgetViewComponentInvokerFactory(IViewComponentInvokerFactory inner)
    {
        _inner = inner;
    }

    public IViewComponentInvoker CreateInstance(ViewComponentContext context)
    {
        var invoker = _inner.CreateInstance(context);
        var widget = context.ViewComponentDescriptor.TypeInfo.GetCustomAttribute<WidgetAttribute>();
        return widget == null ? invoker : new WidgetInvoker(invoker, widget);
    }

    private class WidgetInvoker : IViewComponentInvoker
    {
        private readonly IViewComponentInvoker _inner;
        private readonly WidgetAttribute _widget;

        public WidgetInvoker(IViewComponentInvoker inner, WidgetAttribute widget)
        {
            _inner = inner;
            _widget = widget;
        }

        public async Task InvokeAsync(ViewComponentContext context)
        {
            context.ViewContext.HttpContext.RequestServices.GetRequiredService<PageWidgetManager>().Widgets.Add(_widget);
            var name = context.ViewComponentDescriptor.ShortName;
            context.Writer.Write($"<div class=\"abp-widget-wrapper\" data-widget-name=\"{name}\" data-widget-auto-init=\"{_widget.AutoInitialize.ToString().ToLowerInvariant()}\">");
            await _inner.InvokeAsync(context);
            context.Writer.Write("</div>");
        }
    }
}
