// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Theming and .Layout: one basic theme with an application and an
// empty layout, and the page's title, breadcrumb and menu item.
using System.Collections.Generic;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.AspNetCore.Mvc.UI.Theming
{
    public static class StandardLayouts
    {
        public const string Application = "Application";
        public const string Empty = "Empty";
    }

    public interface ITheme
    {
        string GetLayout(string name);
    }

    public interface IThemeManager
    {
        ITheme CurrentTheme { get; }
    }

    public class BasicTheme : ITheme
    {
        public string GetLayout(string name) => $"~/Themes/Basic/Layouts/{name}.cshtml";
    }

    public class ThemeManager : IThemeManager, ISingletonDependency
    {
        /// <summary>
        /// This stub always returns the basic theme, whereas ABP's theme manager picks the theme
        /// from its theming options.
        /// </summary>
        public ITheme CurrentTheme { get; } = new BasicTheme();
    }

    public static class ThemeExtensions
    {
        public static string GetApplicationLayout(this ITheme theme) => theme.GetLayout(StandardLayouts.Application);

        public static string GetEmptyLayout(this ITheme theme) => theme.GetLayout(StandardLayouts.Empty);
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Layout
{
    public class BreadCrumbItem
    {
        public string Text { get; set; }
        public string Url { get; set; }
    }

    public class BreadCrumb
    {
        public List<BreadCrumbItem> Items { get; } = new();

        public void Add(string text, string url = null) => Items.Add(new BreadCrumbItem { Text = text, Url = url });
    }

    public class ContentLayout
    {
        public string Title { get; set; }
        public BreadCrumb BreadCrumb { get; } = new();
        public string MenuItemName { get; set; }
    }

    public interface IPageLayout
    {
        ContentLayout Content { get; }
    }

    public class PageLayout : IPageLayout, IScopedDependency
    {
        public ContentLayout Content { get; } = new();
    }
}
