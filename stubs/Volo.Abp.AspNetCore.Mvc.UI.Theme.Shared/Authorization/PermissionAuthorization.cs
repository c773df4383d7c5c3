// Stand-in for Volo.Abp.Authorization: a permission name is granted when the current user holds a
// "permission" claim with that name.
using System.Collections.Generic;
using System.Security.Claims;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Volo.Abp.Authorization;

public class PermissionPolicyProvider : DefaultAuthorizationPolicyProvider
{
    public const string PermissionClaimType = "permission";

    public PermissionPolicyProvider(IOptions<AuthorizationOptions> options) : base(options)
    {
    }

    /// <summary>
    /// Any name that is not a defined policy becomes a permission-claim requirement here. ABP
    /// builds policies only for defined permissions and checks grants through its permission
    /// checker, not through claims.
    /// </summary>
    public override async Task<AuthorizationPolicy> GetPolicyAsync(string policyName) =>
        await base.GetPolicyAsync(policyName)
        ?? new AuthorizationPolicyBuilder().RequireClaim(PermissionClaimType, policyName).Build();
}

public interface IAbpAuthorizationService : IAuthorizationService
{
    ClaimsPrincipal CurrentPrincipal { get; }
}

public class AbpAuthorizationService : DefaultAuthorizationService, IAbpAuthorizationService
{
    private readonly IHttpContextAccessor _httpContextAccessor;

    public AbpAuthorizationService(
        IAuthorizationPolicyProvider policyProvider,
        IAuthorizationHandlerProvider handlers,
        ILogger<DefaultAuthorizationService> logger,
        IAuthorizationHandlerContextFactory contextFactory,
        IAuthorizationEvaluator evaluator,
        IOptions<AuthorizationOptions> options,
        IHttpContextAccessor httpContextAccessor)
        : base(policyProvider, handlers, logger, contextFactory, evaluator, options)
    {
        _httpContextAccessor = httpContextAccessor;
    }

    public ClaimsPrincipal CurrentPrincipal => _httpContextAccessor.HttpContext?.User ?? new ClaimsPrincipal(new ClaimsIdentity());
}
