/*
 * EF Core context of the module, with one set per entity, indexes for the frequent lookups, and a
 * naming rule applied to every mapped type. Each set property calls Set<T>() on access instead of
 * holding a field.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.TestRoom.Clients;
using Zalvotia.Ics.TestRoom.Records;
using Zalvotia.Ics.TestRoom.Rules;

namespace Zalvotia.Ics.TestRoom.EntityFrameworkCore;

public class TestRoomDbContext : DbContext
{
    public DbSet<ClientGroup> ClientGroups => Set<ClientGroup>();
    public DbSet<YClient> YClients => Set<YClient>();
    public DbSet<WClient> WClients => Set<WClient>();
    public DbSet<KClient> KClients => Set<KClient>();
    public DbSet<KRule> KRules => Set<KRule>();
    public DbSet<WRule> WRules => Set<WRule>();
    public DbSet<TestRoomClose> TestRoomCloses => Set<TestRoomClose>();
    public DbSet<YRecord> YRecords => Set<YRecord>();
    public DbSet<WRecord> WRecords => Set<WRecord>();
    public DbSet<WDetail> WDetails => Set<WDetail>();
    public DbSet<KRecord> KRecords => Set<KRecord>();
    public DbSet<KDetail> KDetails => Set<KDetail>();

    public TestRoomDbContext(DbContextOptions<TestRoomDbContext> options) : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder builder)
    {
        // Record lists are sorted newest first by RecordTime, and W lists also filter on it.
        builder.Entity<YRecord>().HasIndex(r => r.RecordTime);
        builder.Entity<WRecord>().HasIndex(r => r.RecordTime);
        builder.Entity<KRecord>().HasIndex(r => r.RecordTime);
        // Detail rows are always fetched by their record's RecordId.
        builder.Entity<WDetail>().HasIndex(d => d.RecordId);
        builder.Entity<KDetail>().HasIndex(d => d.RecordId);

        foreach (var entity in builder.Model.GetEntityTypes())
        {
            // Prefixes and pluralizes every table name. For example, ClientGroup becomes
            // TestRoomClientGroups and KDetail becomes TestRoomKDetails.
            entity.SetTableName("TestRoom" + entity.ClrType.Name + "s");
            // The project annotates `string` as non-nullable, which EF would read as required: no column is.
            foreach (var property in entity.GetProperties().Where(p => p.ClrType == typeof(string)))
            {
                property.IsNullable = true;
            }
        }
    }
}
