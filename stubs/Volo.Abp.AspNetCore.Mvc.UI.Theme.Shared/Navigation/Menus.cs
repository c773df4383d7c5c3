// Stand-in for Volo.Abp.UI.Navigation: menus built by the registered contributors.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.UI.Navigation;

public static class StandardMenus
{
    public const string Main = "Main";
}

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public class ApplicationMenuItem
{
    public string Name { get; }
    public string DisplayName { get; set; }
    public string Url { get; set; }
    public List<ApplicationMenuItem> Items { get; } = new();

    public ApplicationMenuItem(string name, string displayName, string url = null)
    {
        Name = name;
        DisplayName = displayName;
        Url = url;
    }

    public ApplicationMenuItem AddItem(ApplicationMenuItem item)
    {
        Items.Add(item);
        return this;
    }
}

public class ApplicationMenu
{
    public string Name { get; }
    public List<ApplicationMenuItem> Items { get; } = new();

    public ApplicationMenu(string name)
    {
        Name = name;
    }

    public ApplicationMenu AddItem(ApplicationMenuItem item)
    {
        Items.Add(item);
        return this;
    }
}

public class MenuConfigurationContext
{
    public ApplicationMenu Menu { get; }
    public IServiceProvider ServiceProvider { get; }

    public MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
    {
        Menu = menu;
        ServiceProvider = serviceProvider;
    }

    public IStringLocalizer GetLocalizer<T>() => ServiceProvider.GetRequiredService<IStringLocalizer<T>>();

    public Task<bool> IsGrantedAsync(string policyName) =>
        ServiceProvider.GetRequiredService<IAuthorizationService>().IsGrantedAsync(policyName);
}

public class AbpNavigationOptions
{
    public List<IMenuContributor> MenuContributors { get; } = new();
}

public interface IMenuManager
{
    Task<ApplicationMenu> GetAsync(string name);
}

public class MenuManager : IMenuManager, ITransientDependency
{
    private readonly AbpNavigationOptions _options;
    private readonly IServiceProvider _serviceProvider;

    public MenuManager(IOptions<AbpNavigationOptions> options, IServiceProvider serviceProvider)
    {
        _options = options.Value;
        _serviceProvider = serviceProvider;
    }

    public async Task<ApplicationMenu> GetAsync(string name)
    {
        var menu = new ApplicationMenu(name);
        var context = new MenuConfigurationContext(menu, _serviceProvider);
        foreach (var contributor in _options.MenuContributors)
        {
            await contributor.ConfigureMenuAsync(context);
        }

        // The menu is returned as the contributors built it. ABP's menu manager also removes items
        // the user is not granted and empty items, and sorts items by their order, which this stub
        // does not.
        return menu;
    }
}
