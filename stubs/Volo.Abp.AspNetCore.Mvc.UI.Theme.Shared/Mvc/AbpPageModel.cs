// Stand-in for Volo.Abp.AspNetCore.Mvc's page model and view component bases.
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Volo.Abp.Users;

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages
{
    public abstract class AbpPageModel : PageModel
    {
        public IAbpLazyServiceProvider LazyServiceProvider => HttpContext.RequestServices.GetRequiredService<IAbpLazyServiceProvider>();

        protected IObjectMapper ObjectMapper => LazyServiceProvider.LazyGetRequiredService<IObjectMapper>();

        protected ICurrentUser CurrentUser => LazyServiceProvider.LazyGetRequiredService<ICurrentUser>();

        /// <summary>
        /// The empty success answer of a modal's form post.
        /// </summary>
        protected virtual NoContentResult NoContent() => new();
    }
}

namespace Volo.Abp.AspNetCore.Mvc
{
    public abstract class AbpViewComponent : Microsoft.AspNetCore.Mvc.ViewComponent
    {
    }
}
