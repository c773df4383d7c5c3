// Stand-in: namespaces of ABP packages that the TestRoom files import and use nothing from. A namespace
// only exists in a referenced assembly through a type, so each holds an internal marker.
namespace Volo.Abp.Features { internal static class NamespaceMarker { } }
namespace Volo.Abp.Security.Claims { internal static class NamespaceMarker { } }
namespace Volo.Abp.AspNetCore.Mvc.UI.Packages { internal static class NamespaceMarker { } }
namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Table { internal static class NamespaceMarker { } }
namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared.Components.Toolbars.MainToolbar { internal static class NamespaceMarker { } }
namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared.Extensions { internal static class NamespaceMarker { } }
