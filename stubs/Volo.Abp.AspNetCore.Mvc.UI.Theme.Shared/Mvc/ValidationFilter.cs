// Stand-in for ABP's validation: a POST handler whose model state is invalid answers 400 with the errors.
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace Volo.Abp.AspNetCore.Mvc.Validation;

public class AbpValidationPageFilter : IPageFilter
{
    public void OnPageHandlerSelected(PageHandlerSelectedContext context)
    {
    }

    public void OnPageHandlerExecuting(PageHandlerExecutingContext context)
    {
        if (HttpMethods.IsPost(context.HttpContext.Request.Method) && !context.ModelState.IsValid)
        {
            var errors = context.ModelState
                .Where(s => s.Value.Errors.Count > 0)
                .Select(s => new { members = new[] { s.Key }, message = s.Value.Errors[0].ErrorMessage })
                .ToArray();
            context.Result = new BadRequestObjectResult(new
            {
                error = new
                {
                    message = string.Join("\n", errors.Select(e => e.message)),
                    validationErrors = errors
                }
            });
        }
    }

    public void OnPageHandlerExecuted(PageHandlerExecutedContext context)
    {
    }
}
