// Namespaces that the module's views import and that hold no type of their own.
namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Shared { internal static class NamespaceMarker { } }
namespace Zalvotia.Ics.TestRoom.Web.Pages.Weixin.TestRoom { internal static class NamespaceMarker { } }
