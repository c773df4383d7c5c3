using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.TestRoom.Web.Pages;

/// <summary>
/// Base of the module's page models.
/// </summary>
public abstract class TestRoomPageModel : AbpPageModel
{
}
