/*
 * Generic base services that give any TestRoomEntity get, list, create, update and delete over
 * TestRoomDbContext, mapping through IObjectMapper. A list applies the overridable ApplyFilter,
 * counts the filtered query, then applies ApplySorting and PageBy. Single reads, updates and
 * deletes load through GetEntityAsync, so an unknown id always ends in EntityNotFoundException.
 * Each write saves immediately with its own SaveChangesAsync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.TestRoom.EntityFrameworkCore;

namespace Zalvotia.Ics.TestRoom;

/// <summary>
/// Reads one entity type: one by id (an unknown id throws <see cref="EntityNotFoundException"/>), or a
/// filtered, sorted page.
/// </summary>
public abstract class TestRoomReadOnlyAppService<TEntity, TEntityDto, TGetListInput>(TestRoomDbContext dbContext, IObjectMapper objectMapper)
    : IApplicationService
    where TEntity : TestRoomEntity
    where TGetListInput : PagedAndSortedResultRequestDto
{
    protected TestRoomDbContext DbContext { get; } = dbContext;
    protected IObjectMapper ObjectMapper { get; } = objectMapper;

    public virtual async Task<TEntityDto> GetAsync(Guid id)
    {
        return ObjectMapper.Map<TEntity, TEntityDto>(await GetEntityAsync(id));
    }

    public virtual async Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input)
    {
        // AsNoTracking suits rows that are only mapped to DTOs. The count is taken before sorting
        // and paging, so it covers every filtered row. Example: 23 matching rows with SkipCount 20
        // and MaxResultCount 10 give TotalCount 23 and 3 items.
        var query = ApplyFilter(DbContext.Set<TEntity>().AsNoTracking(), input);
        var totalCount = await query.CountAsync();
        var entities = await ApplySorting(query).PageBy(input.SkipCount, input.MaxResultCount).ToListAsync();
        return new PagedResultDto<TEntityDto>(totalCount, ObjectMapper.Map<List<TEntity>, List<TEntityDto>>(entities));
    }

    protected async Task<TEntity> GetEntityAsync(Guid id)
    {
        // FindAsync checks the context's tracked entities before querying and returns a tracked
        // entity. UpdateAsync and DeleteAsync rely on that tracking for SaveChangesAsync to see
        // their changes.
        return await DbContext.Set<TEntity>().FindAsync(id) ?? throw new EntityNotFoundException(typeof(TEntity), id);
    }

    protected virtual IQueryable<TEntity> ApplyFilter(IQueryable<TEntity> query, TGetListInput input) => query;

    protected virtual IQueryable<TEntity> ApplySorting(IQueryable<TEntity> query) => query.OrderBy(e => e.Id);
}

public abstract class TestRoomCrudAppService<TEntity, TEntityDto, TGetListInput, TCreateUpdateInput>(TestRoomDbContext dbContext, IObjectMapper objectMapper)
    : TestRoomReadOnlyAppService<TEntity, TEntityDto, TGetListInput>(dbContext, objectMapper),
        ICrudAppService<TEntityDto, Guid, TGetListInput, TCreateUpdateInput>
    where TEntity : TestRoomEntity
    where TGetListInput : PagedAndSortedResultRequestDto
{

    public virtual async Task<TEntityDto> CreateAsync(TCreateUpdateInput input)
    {
        var entity = ObjectMapper.Map<TCreateUpdateInput, TEntity>(input);
        DbContext.Add(entity);
        await DbContext.SaveChangesAsync();
        // Mapped after SaveChangesAsync, so any values the save sets on the entity appear in the
        // result.
        return ObjectMapper.Map<TEntity, TEntityDto>(entity);
    }

    public virtual async Task<TEntityDto> UpdateAsync(Guid id, TCreateUpdateInput input)
    {
        // Map(input, entity) copies the input onto the tracked entity in place and returns that
        // same entity, and change tracking turns the changed properties into the update.
        var entity = ObjectMapper.Map(input, await GetEntityAsync(id));
        await DbContext.SaveChangesAsync();
        return ObjectMapper.Map<TEntity, TEntityDto>(entity);
    }

    public virtual async Task DeleteAsync(Guid id)
    {
        DbContext.Remove(await GetEntityAsync(id));
        await DbContext.SaveChangesAsync();
    }
}
