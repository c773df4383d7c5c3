/*
 * Adds up to three record links straight into the main menu, with no wrapping group, pointing at
 * paths under /Weixin/TestRoom/Records. Each link is gated on the same permission name as the
 * matching TestRoom record item, but uses its own "Menu:TestRoomY/W/K" display-name key.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.Localization;
using Zalvotia.Ics.TestRoom.Localization;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.TestRoom.Web.Menus;

public class WeixinTestRoomMenuContributor : IMenuContributor
{
    public virtual async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        if (context.Menu.Name == StandardMenus.Main)
        {
            await ConfigureMainMenu(context);
        }
    }
    private async Task ConfigureMainMenu(MenuConfigurationContext context)
    {
        var l = context.GetLocalizer<TestRoomResource>();
        // The checks are independent of each other. For example, a user holding only
        // TestRoom.KRecord sees a single top-level entry.
        if (await context.IsGrantedAsync("TestRoom.YRecord"))
        {
            context.Menu.AddItem(new ApplicationMenuItem("TestRoom.YRecord", displayName: l["Menu:TestRoomY"], url: "/Weixin/TestRoom/Records/YRecord"));
        }
        if (await context.IsGrantedAsync("TestRoom.WRecord"))
        {
            context.Menu.AddItem(new ApplicationMenuItem("TestRoom.WRecord", displayName: l["Menu:TestRoomW"], url: "/Weixin/TestRoom/Records/WRecord"));
        }
        if (await context.IsGrantedAsync("TestRoom.KRecord"))
        {
            context.Menu.AddItem(new ApplicationMenuItem("TestRoom.KRecord", displayName: l["Menu:TestRoomK"], url: "/Weixin/TestRoom/Records/KRecord"));
        }

    }
}
