// Stand-in for Volo.Abp.Ddd.Application.Contracts: the DTO base types that the module's services return and take.
using System;
using System.Collections.Generic;

namespace Volo.Abp.Application.Dtos;

public class EntityDto<TKey>
{
    public TKey Id { get; set; }
}

public class ListResultDto<T>
{
    public IReadOnlyList<T> Items { get; set; } = Array.Empty<T>();

    public ListResultDto() { }

    public ListResultDto(IReadOnlyList<T> items)
    {
        Items = items;
    }
}

public class PagedResultDto<T> : ListResultDto<T>
{
    public long TotalCount { get; set; }

    public PagedResultDto() { }

    public PagedResultDto(long totalCount, IReadOnlyList<T> items) : base(items)
    {
        TotalCount = totalCount;
    }
}

public class PagedAndSortedResultRequestDto
{
    public int SkipCount { get; set; }
    /// <summary>
    /// Unlike ABP, no check keeps MaxResultCount at least 1 or under MaxMaxResultCount.
    /// </summary>
    public int MaxResultCount { get; set; } = 10;
    public string? Sorting { get; set; }
}
