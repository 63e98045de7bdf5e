// Stand-in for ABP's Volo.Abp.Ddd.Application.Contracts DTO base classes, which NuGet does not serve here.
using System;
using System.Collections.Generic;

namespace Volo.Abp.Application.Dtos;

[Serializable]
public class EntityDto<TKey>
{
    public TKey Id { get; set; } = default!;
}

/// <summary>
/// Audit fields that this back end sets: creation, modification and soft deletion.
/// </summary>
[Serializable]
public class FullAuditedEntityDto<TKey> : EntityDto<TKey>
{
    public DateTime CreationTime { get; set; }

    public DateTime? LastModificationTime { get; set; }

    public bool IsDeleted { get; set; }

    public DateTime? DeletionTime { get; set; }
}

[Serializable]
public class PagedAndSortedResultRequestDto
{
    public string? Sorting { get; set; }

    public int SkipCount { get; set; }

    public int MaxResultCount { get; set; } = 10;
}

[Serializable]
public class ListResultDto<T>
{
    public IReadOnlyList<T> Items { get; set; } = Array.Empty<T>();

    public ListResultDto()
    {
    }

    public ListResultDto(IReadOnlyList<T> items)
    {
        Items = items;
    }
}

[Serializable]
public class PagedResultDto<T> : ListResultDto<T>
{
    public long TotalCount { get; set; }

    public PagedResultDto()
    {
    }

    public PagedResultDto(long totalCount, IReadOnlyList<T> items) : base(items)
    {
        TotalCount = totalCount;
    }
}
