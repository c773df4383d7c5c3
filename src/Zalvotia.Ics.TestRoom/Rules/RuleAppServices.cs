/*
 * Gives K and W rules full CRUD by plugging their entity and DTO types into the shared
 * TestRoomCrudAppService; each concrete service only fixes the list order. The interfaces are the
 * callable contracts, and ITransientDependency marks each service for transient registration.
 */
using System;
using System.Linq;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.TestRoom.EntityFrameworkCore;
using Zalvotia.Ics.TestRoom.Rules.Dtos;

namespace Zalvotia.Ics.TestRoom.Rules;

public interface IKRuleAppService : ICrudAppService<KRuleDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateKRuleDto>
{
}

public interface IWRuleAppService : ICrudAppService<WRuleDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateWRuleDto>
{
}

public class KRuleAppService(TestRoomDbContext dbContext, IObjectMapper objectMapper)
    : TestRoomCrudAppService<KRule, KRuleDto, PagedAndSortedResultRequestDto, CreateUpdateKRuleDto>(dbContext, objectMapper),
        IKRuleAppService, ITransientDependency
{
    /// <summary>
    /// Lists come ordered by Code alone. Rules that share a Code have no further key, so their
    /// relative order, and therefore the page each one lands on, is not fixed.
    /// </summary>
    protected override IQueryable<KRule> ApplySorting(IQueryable<KRule> query) => query.OrderBy(r => r.Code);
}

public class WRuleAppService(TestRoomDbContext dbContext, IObjectMapper objectMapper)
    : TestRoomCrudAppService<WRule, WRuleDto, PagedAndSortedResultRequestDto, CreateUpdateWRuleDto>(dbContext, objectMapper),
        IWRuleAppService, ITransientDependency
{
    protected override IQueryable<WRule> ApplySorting(IQueryable<WRule> query) => query.OrderBy(r => r.Name);
}
