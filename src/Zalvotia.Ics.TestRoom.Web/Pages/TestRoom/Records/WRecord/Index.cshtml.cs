using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Zalvotia.Ics.TestRoom.Localization;
using Microsoft.Extensions.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;
using Zalvotia.Ics.TestRoom.Web.Menus;
using Volo.Abp.UI.Navigation;
using Microsoft.AspNetCore.Authorization;
using Volo.Abp.Features;
using Volo.Abp.Security.Claims;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;


namespace  Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Records.WRecord;

public partial class IndexModel: TestRoomPageModel  
{
}
