/*
 * Generic CRUD over the shared DbContext. Each call validates its input, reads or writes through
 * EF Core, and maps entities to DTOs one at a time via MapToDtoAsync, which subclasses override to
 * add data. Create and update save first, then reload through GetAsync, so their results match a
 * plain get.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

/// <summary>
/// Get, GetList, Create, Update and Delete of one entity. A service adds its filters through
/// <see cref="ApplyFilter"/>; inputs are checked by their DataAnnotations, then copied onto the
/// entity by property name; an unknown id throws <see cref="KeyNotFoundException"/>.
/// </summary>
public abstract class TunnelPositioningCrudAppService<TEntity, TDto, TGetListInput, TCreateInput, TUpdateInput>(TunnelPositioningDbContext dbContext)
    : ICrudAppService<TDto, Guid, TGetListInput, TCreateInput, TUpdateInput>, ITransientDependency
    where TEntity : class, new()
    where TGetListInput : PagedAndSortedResultRequestDto
    where TCreateInput : notnull
    where TUpdateInput : notnull
{
    protected TunnelPositioningDbContext DbContext { get; } = dbContext;

    /// <summary>
    /// Set&lt;TEntity&gt;() picks up the context's query filter and auto-includes, so every read
    /// here leaves out soft-deleted tunnels and carries the Info navigation where configured.
    /// </summary>
    protected IQueryable<TEntity> Query => DbContext.Set<TEntity>();

    public virtual async Task<TDto> GetAsync(Guid id)
    {
        return await MapToDtoAsync(await FindAsync(id));
    }

    public virtual async Task<PagedResultDto<TDto>> GetListAsync(TGetListInput input)
    {
        var query = ApplyFilter(Query, input);
        // Counted before paging, so TotalCount is the number of filtered rows, not the size of the
        // page.
        var totalCount = await query.CountAsync();
        // Sorting is a Dynamic LINQ string such as "Name desc". Without one, rows sort by Id, so
        // the order between pages is fixed.
        var entities = await query
            .OrderBy(string.IsNullOrWhiteSpace(input.Sorting) ? "Id" : input.Sorting)
            .PageBy(input.SkipCount, input.MaxResultCount)
            .ToListAsync();
        return new PagedResultDto<TDto>(totalCount, await MapToDtosAsync(entities));
    }

    public virtual async Task<TDto> CreateAsync(TCreateInput input)
    {
        // The final true checks the attributes of every property, not only [Required]. A failure
        // throws ValidationException before anything is added.
        Validator.ValidateObject(input, new ValidationContext(input), true);
        var entity = new TEntity();
        // SetValues copies each input property whose name matches an entity property.
        DbContext.Add(entity).CurrentValues.SetValues(input);
        await DbContext.SaveChangesAsync();
        // The key is read through the change tracker by name, since TEntity has no Id member.
        // GetAsync then reloads the entity so the result is mapped like any get.
        return await GetAsync(DbContext.Entry(entity).Property<Guid>("Id").CurrentValue);
    }

    public virtual async Task<TDto> UpdateAsync(Guid id, TUpdateInput input)
    {
        Validator.ValidateObject(input, new ValidationContext(input), true);
        // The entity is tracked, so SetValues marks only the properties whose values differ and
        // SaveChangesAsync writes those. Entity properties with no match in the input keep their
        // stored values.
        DbContext.Entry(await FindAsync(id)).CurrentValues.SetValues(input);
        await DbContext.SaveChangesAsync();
        return await GetAsync(id);
    }

    public virtual async Task DeleteAsync(Guid id)
    {
        // For a tunnel, the context's SaveChangesAsync turns this into a soft delete; other
        // entities are removed from their table.
        DbContext.Remove(await FindAsync(id));
        await DbContext.SaveChangesAsync();
    }

    protected virtual IQueryable<TEntity> ApplyFilter(IQueryable<TEntity> query, TGetListInput input)
    {
        return query;
    }

    protected virtual Task<TDto> MapToDtoAsync(TEntity entity)
    {
        return Task.FromResult(TunnelPositioningMapper.Map<TDto>(entity));
    }

    /// <summary>
    /// Every entity that the predicate takes, unpaged.
    /// </summary>
    protected async Task<ListResultDto<TDto>> GetAllListAsync(Expression<Func<TEntity, bool>> predicate)
    {
        return new ListResultDto<TDto>(await MapToDtosAsync(await Query.Where(predicate).ToListAsync()));
    }

    protected async Task<List<TDto>> MapToDtosAsync(IEnumerable<TEntity> entities)
    {
        var dtos = new List<TDto>();
        foreach (var entity in entities)
        {
            // Awaited one by one because a DbContext allows only one operation at a time, and
            // overrides such as the tunnel mapping query it for each entity.
            dtos.Add(await MapToDtoAsync(entity));
        }
        return dtos;
    }

    protected async Task<TEntity> FindAsync(Guid id)
    {
        // EF.Property reaches the key by name because the constraints give TEntity no Id member.
        return await Query.FirstOrDefaultAsync(e => EF.Property<Guid>(e, "Id") == id)
               ?? throw new KeyNotFoundException($"There is no {typeof(TEntity).Name} with id {id}.");
    }
}
