/*
 * Wires the TestRoom services at startup. It registers the DbContext against the configured
 * connection, adds the not-found filter to every MVC action, loads the AutoMapper profile and
 * registers the localization resource. The module depends on the shared UI module, whose
 * ConfigureServices, which sets up MVC and the localizer factory, runs first.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Zalvotia.Ics.TestRoom.Controllers;
using Zalvotia.Ics.TestRoom.EntityFrameworkCore;
using Zalvotia.Ics.TestRoom.Localization;

namespace Zalvotia.Ics.TestRoom;

/// <summary>
/// The core: storage (connection string "TestRoom", SQLite), mapping, texts and the app services.
/// </summary>
[DependsOn(typeof(AbpAspNetCoreMvcUiThemeSharedModule))]
public class TestRoomModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddDbContext<TestRoomDbContext>((services, options) =>
            options.UseSqlite(services.GetRequiredService<IConfiguration>().GetConnectionString("TestRoom")));
        Configure<MvcOptions>(options => options.Filters.Add<TestRoomNotFoundFilter>());
        context.Services.AddAutoMapper(options => options.AddProfile<TestRoomApplicationAutoMapperProfile>());
        // zh-Hans is the resource's default culture, and the JSON localizer loads only the files
        // whose culture equals it.
        Configure<AbpLocalizationOptions>(options => options.Resources.Add<TestRoomResource>("zh-Hans").AddVirtualJson("/Localization/TestRoom"));
    }
}
