// Stand-in for the ABP MVC UI modules (Theme.Shared, Bootstrap, Bundling, Widgets, Navigation, Localization,
// Authorization, AutoMapper): one module registering the services that the TestRoom pages use.
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;

public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
{
}
