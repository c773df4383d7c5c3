using System.Linq;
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
        var menu = await host.InScopeAsync(sp => sp.GetRequiredService<IMenuManager>().GetAsync(StandardMenus.Main),
            "TestRoom.WRecord", "TestRoom.ClientGroup");
        var group = Assert.Single(menu.Items);
        Assert.Equal("TestRoom", group.Name);
        Assert.Equal(new[] { "/TestRoom/Records/WRecord", "/TestRoom/Clients/ClientGroup" }, group.Items.Select(i => i.Url));

        var empty = await host.InScopeAsync(sp => sp.GetRequiredService<IMenuManager>().GetAsync(StandardMenus.Main));
        Assert.Empty(empty.Items);
    }

    [Fact]
    public async Task Weixin_menu_adds_its_three_entries_at_top_level()
    {
        using var host = new TestRoomHostFactory(("TestRoomWeb:WeixinMode", "true"));
        var menu = await host.InScopeAsync(sp => sp.GetRequiredService<IMenuManager>().GetAsync(StandardMenus.Main),
            "TestRoom.YRecord", "TestRoom.WRecord", "TestRoom.KRecord", "TestRoom.ClientGroup");
        Assert.Equal(new[] { "/Weixin/TestRoom/Records/YRecord", "/Weixin/TestRoom/Records/WRecord", "/Weixin/TestRoom/Records/KRecord" },
            menu.Items.Select(i => i.Url));
        Assert.All(menu.Items, i => Assert.Empty(i.Items));
    }
}
