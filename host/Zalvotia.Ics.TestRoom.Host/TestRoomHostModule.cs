/*
 * Brings the web module and its dependencies into the host. When the application initializes, it
 * opens a service scope, resolves TestRoomDbContext and creates its database and tables if they
 * are absent; the scope and context are disposed when the method returns.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Zalvotia.Ics.TestRoom.EntityFrameworkCore;
using Zalvotia.Ics.TestRoom.Web;

namespace Zalvotia.Ics.TestRoom.Host;

[DependsOn(typeof(TestRoomWebModule))]
public class TestRoomHostModule : AbpModule
{
    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        scope.ServiceProvider.GetRequiredService<TestRoomDbContext>().Database.EnsureCreated();
    }
}
