/*
 * Builds a "TestRoom" group for the application's main menu, adding one child link for each
 * TestRoom permission the current user holds. ConfigureMenuAsync ignores every menu except the
 * main one and hands that one to ConfigureMainMenuAsync. The permission checks run one after
 * another in a fixed order, so the children appear in that order. The group is attached only after
 * all checks finish, and only if at least one child was added.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.Localization;
using Zalvotia.Ics.TestRoom.Localization;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.TestRoom.Web.Menus;

public class TestRoomMenuContributor : IMenuContributor
{
    /// <summary>
    /// The navigation system calls this for each menu it builds. Menus with any other name come
    /// back unchanged, so this contributor adds nothing to them.
    /// </summary>
    public virtual async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        if (context.Menu.Name == StandardMenus.Main)
        {
            await ConfigureMainMenuAsync(context);
        }
    }

    private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
    {
        // Display names are looked up in TestRoomResource under "Menu:" keys. The same localizer
        // is used for the group heading and for every child.
        var l = context.GetLocalizer<TestRoomResource>();
        // The group is created but not yet added to the menu. Children are added to it first so
        // the Items.Count check at the end can decide whether to show it at all.
        var group = new ApplicationMenuItem("TestRoom", displayName: l["Menu:TestRoom"]);
        //Add main menu items.
        //---YRecord
        if (await context.IsGrantedAsync("TestRoom.YRecord"))
        {
            // The item name repeats the permission name it is gated on. The url is a site-relative
            // path under /TestRoom/Records.
            group.AddItem(new ApplicationMenuItem("TestRoom.YRecord", displayName: l["Menu:YRecord"], url: "/TestRoom/Records/YRecord"));
        }

        //Add main menu items.
        //---YAlertRecord
        if (await context.IsGrantedAsync("TestRoom.YAlertRecord"))
        {
            group.AddItem(new ApplicationMenuItem("TestRoom.YAlertRecord", displayName: l["Menu:YAlertRecord"], url: "/TestRoom/Records/YAlertRecord"));
        }

        //Add main menu items.
        //---WRecord
        if (await context.IsGrantedAsync("TestRoom.WRecord"))
        {
            group.AddItem(new ApplicationMenuItem("TestRoom.WRecord", displayName: l["Menu:WRecord"], url: "/TestRoom/Records/WRecord"));
        }

        //Add main menu items.
        //---WAlertRecord
        if (await context.IsGrantedAsync("TestRoom.WAlertRecord"))
        {
            group.AddItem(new ApplicationMenuItem("TestRoom.WAlertRecord", displayName: l["Menu:WAlertRecord"], url: "/TestRoom/Records/WAlertRecord"));
        }

        //Add main menu items.
        //---KRecord
        if (await context.IsGrantedAsync("TestRoom.KRecord"))
        {
            group.AddItem(new ApplicationMenuItem("TestRoom.KRecord", displayName: l["Menu:KRecord"], url: "/TestRoom/Records/KRecord"));
        }

        //Add main menu items.
        //---KAlertRecord
        if (await context.IsGrantedAsync("TestRoom.KAlertRecord"))
        {
            group.AddItem(new ApplicationMenuItem("TestRoom.KAlertRecord", displayName: l["Menu:KAlertRecord"], url: "/TestRoom/Records/KAlertRecord"));
        }

        //Add main menu items.
        //---YClient
        if (await context.IsGrantedAsync("TestRoom.YClient"))
        {
            // Client pages live under /TestRoom/Clients, while rule pages use /TestRoom/Rules.
            group.AddItem(new ApplicationMenuItem("TestRoom.YClient", displayName: l["Menu:YClient"], url: "/TestRoom/Clients/YClient"));
        }

        //Add main menu items.
        //---WClient
        if (await context.IsGrantedAsync("TestRoom.WClient"))
        {
            group.AddItem(new ApplicationMenuItem("TestRoom.WClient", displayName: l["Menu:WClient"], url: "/TestRoom/Clients/WClient"));
        }

        //Add main menu items.
        //---WRule
        if (await context.IsGrantedAsync("TestRoom.WRule"))
        {
            group.AddItem(new ApplicationMenuItem("TestRoom.WRule", displayName: l["Menu:WRule"], url: "/TestRoom/Rules/WRule"));
        }

        //Add main menu items.
        //---KClient
        if (await context.IsGrantedAsync("TestRoom.KClient"))
        {
            group.AddItem(new ApplicationMenuItem("TestRoom.KClient", displayName: l["Menu:KClient"], url: "/TestRoom/Clients/KClient"));
        }

        //Add main menu items.
        //---KRule
        if (await context.IsGrantedAsync("TestRoom.KRule"))
        {
            group.AddItem(new ApplicationMenuItem("TestRoom.KRule", displayName: l["Menu:KRule"], url: "/TestRoom/Rules/KRule"));
        }
        // This check comes last, so ClientGroup, when granted, is the final child after KRule.
        if (await context.IsGrantedAsync("TestRoom.ClientGroup"))
        {
            group.AddItem(new ApplicationMenuItem("TestRoom.ClientGroup", displayName: l["Menu:ClientGroup"], url: "/TestRoom/Clients/ClientGroup"));
        }

        // For example, a user granted only TestRoom.WRule gets a group with that single child. A
        // user holding none of the checked permissions gets no TestRoom heading at all, rather
        // than an empty one.
        if (group.Items.Count > 0)
        {
            context.Menu.AddItem(group);
        }
    }
}
