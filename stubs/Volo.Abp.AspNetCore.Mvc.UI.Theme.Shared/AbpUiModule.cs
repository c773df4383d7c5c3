// Stand-in for the ABP MVC UI modules (AspNetCore.Mvc, Theme.Shared, Bootstrap, Bundling, Widgets, Navigation,
// Localization, Authorization, AutoMapper): one module registering the services that the TestRoom pages use.
using System.Linq;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Localization;
using Volo.Abp.AspNetCore.Mvc.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.AspNetCore.Mvc.Validation;
using Volo.Abp.Authorization;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;

public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var services = context.Services;
        services.AddHttpContextAccessor();
        var localization = services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>();
        services.AddSingleton(localization);
        var mvc = services.AddMvc(options => options.Filters.Add<AbpValidationPageFilter>())
            .AddViewLocalization()
            .AddDataAnnotationsLocalization(options => options.DataAnnotationLocalizerProvider =
                (type, factory) => factory.Create(localization.ResourceOf(type)));

        // Every module's assembly is an application part (controllers, pages, views, tag helpers).
        var parts = mvc.PartManager.ApplicationParts;
        foreach (var assembly in services.GetSingletonInstance<IModuleContainer>().Modules.Select(m => m.Assembly).Distinct())
        {
            if (parts.All(p => p.Name != assembly.GetName().Name))
            {
                mvc.AddApplicationPart(assembly);
            }
        }

        // This replaces the factory outright, so types with no registered resource get a localizer
        // with no texts. ABP's factory instead hands such types to the standard resource-file
        // factory.
        services.Replace(ServiceDescriptor.Singleton<IStringLocalizerFactory, JsonStringLocalizerFactory>());
        services.Replace(ServiceDescriptor.Singleton<IAuthorizationPolicyProvider, PermissionPolicyProvider>());
        services.Replace(ServiceDescriptor.Transient<IAuthorizationService, AbpAuthorizationService>());

        var invokerFactory = services.Last(d => d.ServiceType == typeof(IViewComponentInvokerFactory));
        services.Replace(ServiceDescriptor.Singleton<IViewComponentInvokerFactory>(sp => new WidgetViewComponentInvokerFactory(
            (IViewComponentInvokerFactory)ActivatorUtilities.CreateInstance(sp, invokerFactory.ImplementationType!))));

        Configure<AbpVirtualFileSystemOptions>(options => options.FileSets.AddEmbedded<AbpAspNetCoreMvcUiThemeSharedModule>("Volo.Abp"));
    }
}
