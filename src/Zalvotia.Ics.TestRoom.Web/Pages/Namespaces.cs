// A namespace that the Weixin views import and that holds no type of its own.
namespace Zalvotia.Ics.TestRoom.Web.Pages.Weixin.TestRoom { internal static class NamespaceMarker { } }
