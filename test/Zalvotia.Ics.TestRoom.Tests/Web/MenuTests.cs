/*
 * Checks the main menu built for a user holding given permissions, and the menu markup the home
 * page renders with Weixin mode off or on.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.UI.Navigation;
using Xunit;

namespace Zalvotia.Ics.TestRoom.Tests.Web;

public class MenuTests
{
    [Fact]
    public async Task Main_menu_shows_only_granted_entries_and_no_group_without_any()
    {
        using var host = new TestRoomHostFactory();
        // Only these two permissions are granted, so the menu must hold one TestRoom group whose
        // items are exactly their two pages, in this order.
        var menu = await host.InScopeAsync(sp => sp.GetRequiredService<IMenuManager>().GetAsync(StandardMenus.Main),
            "TestRoom.WRecord", "TestRoom.ClientGroup");
        var group = Assert.Single(menu.Items);
        Assert.Equal("TestRoom", group.Name);
        Assert.Equal(new[] { "/TestRoom/Records/WRecord", "/TestRoom/Clients/ClientGroup" }, group.Items.Select(i => i.Url));

        // With no permission at all, the group itself is dropped, not only its items.
        var empty = await host.InScopeAsync(sp => sp.GetRequiredService<IMenuManager>().GetAsync(StandardMenus.Main));
        Assert.Empty(empty.Items);
    }

    /// <summary>
    /// The page shows the full menu as one group of twelve entries, or in Weixin mode the three record
    /// entries at top level.
    /// </summary>
    [Theory]
    [InlineData("false", "nav-link dropdown-toggle\" href=\"#\"", 1, 12)]
    [InlineData("true", "nav-link \" href=\"/Weixin/TestRoom/Records/", 3, 0)]
    public async Task Page_shows_the_full_or_the_weixin_menu(string weixinMode, string topLevel, int topLevelCount, int groupItems)
    {
        using var host = new TestRoomHostFactory(("TestRoomWeb:WeixinMode", weixinMode));
        var page = await host.GetPageAsync("/");
        // The markup is matched literally; the space after nav-link in the Weixin case keeps the
        // dropdown toggle link from being counted.
        Assert.Equal(topLevelCount, Regex.Matches(page, Regex.Escape(topLevel)).Count);
        Assert.Equal(groupItems, Regex.Matches(page, "class=\"dropdown-item ").Count);
    }
}
