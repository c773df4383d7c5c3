// Stand-in for ABP's IAuthorizationService extensions: checks a policy for the current user.
using System.Threading.Tasks;
using Volo.Abp.Authorization;

namespace Microsoft.AspNetCore.Authorization;

public static class AbpAuthorizationServiceExtensions
{
    public static async Task<bool> IsGrantedAsync(this IAuthorizationService authorizationService, string policyName)
    {
        var principal = ((IAbpAuthorizationService)authorizationService).CurrentPrincipal;
        return (await authorizationService.AuthorizeAsync(principal, null, policyName)).Succeeded;
    }
}
