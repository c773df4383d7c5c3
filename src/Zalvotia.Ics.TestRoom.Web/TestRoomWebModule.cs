/*
 * Wires the web layer into ABP: data-annotation localization, the navigation menu, the AutoMapper
 * profile, the embedded page files and extra page routes.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.AspNetCore.Mvc.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;
using Zalvotia.Ics.TestRoom.Localization;
using Zalvotia.Ics.TestRoom.Web.Menus;
using Zalvotia.Ics.TestRoom.Web.Options;

namespace Zalvotia.Ics.TestRoom.Web;

[DependsOn(
    typeof(TestRoomModule),
    typeof(AbpAspNetCoreMvcUiThemeSharedModule)
    )]
public class TestRoomWebModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        // PreConfigure runs before any module's ConfigureServices, so the MVC module sees this
        // mapping: Display names in this assembly are looked up in TestRoomResource.
        context.Services.PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
            options.AddAssemblyResource(typeof(TestRoomResource), typeof(TestRoomWebModule).Assembly));
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // The full menu, or the compact Weixin one when the host sets WeixinMode.
        context.Services.AddOptions<AbpNavigationOptions>().Configure<IOptions<TestRoomWebOptions>>((navigation, web) =>
            navigation.MenuContributors.Add(web.Value.WeixinMode ? new WeixinTestRoomMenuContributor() : new TestRoomMenuContributor()));

        context.Services.AddAutoMapper(options => options.AddProfile<TestRoomWebAutoMapperProfile>());

        // Embedded resources are found under the "Zalvotia.Ics.TestRoom.Web" root namespace;
        // UseAbpVirtualFiles in Program serves them.
        Configure<AbpVirtualFileSystemOptions>(options => options.FileSets.AddEmbedded<TestRoomWebModule>("Zalvotia.Ics.TestRoom.Web"));

        // Each record page has one view; the URL of the other menu opens it too.
        Configure<RazorPagesOptions>(options =>
        {
            // The Y and W record pages live under /TestRoom and gain a Weixin URL; the K record
            // page lives under /Weixin and gains a TestRoom URL.
            options.Conventions.AddPageRoute("/TestRoom/Records/YRecord/Index", "Weixin/TestRoom/Records/YRecord");
            options.Conventions.AddPageRoute("/TestRoom/Records/WRecord/Index", "Weixin/TestRoom/Records/WRecord");
            options.Conventions.AddPageRoute("/Weixin/TestRoom/Records/KRecord/Index", "TestRoom/Records/KRecord");
        });
    }
}
