/*
 * Maps the tunnel tables to one EF Core context. It hides soft-deleted tunnels from queries, loads
 * each car, label, member and daily-progress record together with its tunnel, and stamps audit
 * times on tunnels when changes are saved. The CRUD services read and write only through this
 * context, so a tunnel delete from a service goes through the soft-delete step in
 * SaveChangesAsync.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.TunnelPositioning.Infos;

namespace Zalvotia.Ics.TunnelPositioning.EntityFrameworkCore;

public class TunnelPositioningDbContext(DbContextOptions<TunnelPositioningDbContext> options) : DbContext(options)
{
    public DbSet<TunnelPositioningInfo> Infos => Set<TunnelPositioningInfo>();

    public DbSet<TunnelPositioningProjectInfo> ProjectInfos => Set<TunnelPositioningProjectInfo>();

    public DbSet<TunnelPositioningDistance> Distances => Set<TunnelPositioningDistance>();

    public DbSet<TunnelPositioningCar> Cars => Set<TunnelPositioningCar>();

    public DbSet<TunnelPositioningLabel> Labels => Set<TunnelPositioningLabel>();

    public DbSet<TunnelPositioningMenber> Menbers => Set<TunnelPositioningMenber>();

    public DbSet<TunnelPositioningDailyProgress> DailyProgresses => Set<TunnelPositioningDailyProgress>();

    /// <summary>
    /// The records of a tunnel always come with their tunnel, whose name their outputs show; the
    /// records of a deleted tunnel leave the lists with it.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // The filter applies to every query on tunnels, including FindAsync in the CRUD base.
        // Getting, updating or deleting a soft-deleted tunnel therefore finds nothing and throws
        // KeyNotFoundException.
        modelBuilder.Entity<TunnelPositioningInfo>().HasQueryFilter(i => !i.IsDeleted);
        // Distances and ProjectInfos have no Info navigation, so they are not auto-included and a
        // tunnel's filter does not remove them.
        modelBuilder.Entity<TunnelPositioningCar>().Navigation(c => c.Info).AutoInclude();
        modelBuilder.Entity<TunnelPositioningLabel>().Navigation(l => l.Info).AutoInclude();
        modelBuilder.Entity<TunnelPositioningMenber>().Navigation(m => m.Info).AutoInclude();
        modelBuilder.Entity<TunnelPositioningDailyProgress>().Navigation(d => d.Info).AutoInclude();
    }

    /// <summary>
    /// Sets the tunnels' audit times, and turns the delete of a tunnel into a soft delete.
    /// </summary>
    public override Task<int> SaveChangesAsync(CancellationToken cancellationToken = default)
    {
        // Only tunnels are stamped; other entities are saved as they are. Times are local server
        // time from DateTime.Now.
        foreach (var entry in ChangeTracker.Entries<TunnelPositioningInfo>())
        {
            switch (entry.State)
            {
                case EntityState.Added:
                    entry.Entity.CreationTime = DateTime.Now;
                    break;
                case EntityState.Modified:
                    entry.Entity.LastModificationTime = DateTime.Now;
                    break;
                case EntityState.Deleted:
                    // Switching to Modified turns the DELETE into an UPDATE, so the row stays with
                    // IsDeleted and DeletionTime set.
                    entry.State = EntityState.Modified;
                    entry.Entity.IsDeleted = true;
                    entry.Entity.DeletionTime = DateTime.Now;
                    break;
            }
        }
        return base.SaveChangesAsync(cancellationToken);
    }
}
