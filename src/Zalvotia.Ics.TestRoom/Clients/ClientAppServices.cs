/*
 * Application services for client groups and the three device kinds, built on
 * TestRoomCrudAppService by overriding its ApplyFilter and ApplySorting hooks. Each interface
 * extends ABP's ICrudAppService with its DTO, key, list input and create/update input types.
 * ITransientDependency has ABP register every concrete service, and the controllers resolve them
 * through the interfaces. The device services share TestRoomClientAppService, which orders by
 * Code; groups are ordered by Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.TestRoom.Clients.Dtos;
using Zalvotia.Ics.TestRoom.EntityFrameworkCore;

namespace Zalvotia.Ics.TestRoom.Clients;

/// <summary>
/// The only client interface whose list input adds filters beyond paging and sorting.
/// </summary>
public interface IClientGroupAppService : ICrudAppService<ClientGroupDto, Guid, ClientGroupGetListInput, CreateUpdateClientGroupDto>
{
    Task<ListResultDto<ClientGroupDto>> GetAllListAsync();
}

public interface IYClientAppService : ICrudAppService<YClientDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateYClientDto>
{
}

public interface IWClientAppService : ICrudAppService<WClientDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateWClientDto>
{
    Task<List<WClientDto>> GetAllListAsync();
}

public interface IKClientAppService : ICrudAppService<KClientDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateKClientDto>
{
}

public class ClientGroupAppService(TestRoomDbContext dbContext, IObjectMapper objectMapper)
    : TestRoomCrudAppService<ClientGroup, ClientGroupDto, ClientGroupGetListInput, CreateUpdateClientGroupDto>(dbContext, objectMapper),
        IClientGroupAppService, ITransientDependency
{
    /// <summary>
    /// Returns every group in ApplySorting's Name order, without paging, and reads with
    /// AsNoTracking because the entities are only mapped to DTOs.
    /// </summary>
    public virtual async Task<ListResultDto<ClientGroupDto>> GetAllListAsync()
    {
        var groups = await ApplySorting(DbContext.ClientGroups.AsNoTracking()).ToListAsync();
        return new ListResultDto<ClientGroupDto>(ObjectMapper.Map<List<ClientGroup>, List<ClientGroupDto>>(groups));
    }

    /// <summary>
    /// Each WhereIf adds its substring test only when the input value is non-empty, and the two
    /// tests combine as AND. For example, Name "lab" with no Remark keeps a group named "Main lab"
    /// whatever its Remark.
    /// </summary>
    protected override IQueryable<ClientGroup> ApplyFilter(IQueryable<ClientGroup> query, ClientGroupGetListInput input) => query
        .WhereIf(!string.IsNullOrEmpty(input.Name), g => g.Name.Contains(input.Name))
        .WhereIf(!string.IsNullOrEmpty(input.Remark), g => g.Remark.Contains(input.Remark));

    protected override IQueryable<ClientGroup> ApplySorting(IQueryable<ClientGroup> query) => query.OrderBy(g => g.Name);
}

/// <summary>
/// The CRUD of one kind of device, listed by Code.
/// </summary>
public abstract class TestRoomClientAppService<TClient, TClientDto, TCreateUpdateInput>(TestRoomDbContext dbContext, IObjectMapper objectMapper)
    : TestRoomCrudAppService<TClient, TClientDto, PagedAndSortedResultRequestDto, TCreateUpdateInput>(dbContext, objectMapper)
    where TClient : TestRoomClient
{
    /// <summary>
    /// Shared by the Y, W and K device services, so their lists come back ordered by Code.
    /// </summary>
    protected override IQueryable<TClient> ApplySorting(IQueryable<TClient> query) => query.OrderBy(c => c.Code);
}

public class YClientAppService(TestRoomDbContext dbContext, IObjectMapper objectMapper)
    : TestRoomClientAppService<YClient, YClientDto, CreateUpdateYClientDto>(dbContext, objectMapper), IYClientAppService, ITransientDependency;

public class WClientAppService(TestRoomDbContext dbContext, IObjectMapper objectMapper)
    : TestRoomClientAppService<WClient, WClientDto, CreateUpdateWClientDto>(dbContext, objectMapper), IWClientAppService, ITransientDependency
{
    /// <summary>
    /// All W devices, without paging and ordered by Code, read without tracking.
    /// </summary>
    public virtual async Task<List<WClientDto>> GetAllListAsync()
    {
        return ObjectMapper.Map<List<WClient>, List<WClientDto>>(await ApplySorting(DbContext.WClients.AsNoTracking()).ToListAsync());
    }
}

public class KClientAppService(TestRoomDbContext dbContext, IObjectMapper objectMapper)
    : TestRoomClientAppService<KClient, KClientDto, CreateUpdateKClientDto>(dbContext, objectMapper), IKClientAppService, ITransientDependency;
