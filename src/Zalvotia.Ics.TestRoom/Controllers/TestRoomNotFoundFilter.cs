using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace Zalvotia.Ics.TestRoom.Controllers;

/// <summary>
/// Answers 404 for an <see cref="EntityNotFoundException"/>; add it to the MVC filters (it then covers the pages too).
/// </summary>
public class TestRoomNotFoundFilter : IExceptionFilter
{
    public void OnException(ExceptionContext context)
    {
        if (context.Exception is EntityNotFoundException)
        {
            context.Result = new NotFoundResult();
            context.ExceptionHandled = true;
        }
    }
}
