/*
 * Gives every test instance a freshly started module with a database of its own. The constructor
 * opens the keep-alive connection, starts the ABP application with a configuration that points at
 * that database, opens one service scope and creates the schema; Dispose releases the same things
 * in reverse. xUnit creates a new instance for each test, so no data carries from one test to the
 * next.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Zalvotia.Ics.TestRoom.EntityFrameworkCore;

namespace Zalvotia.Ics.TestRoom.Tests.Core;

/// <summary>
/// Starts the module on its own in-memory SQLite database, kept alive by one open connection.
/// </summary>
public abstract class TestRoomCoreTestBase : IDisposable
{
    private readonly SqliteConnection _keepAlive;
    private readonly IAbpApplicationWithInternalServiceProvider _application;
    private readonly IServiceScope _scope;

    protected TestRoomCoreTestBase()
    {
        // A new Guid names the database, so parallel tests never share one; cache=shared lets the
        // application's own connections reach the same in-memory database through this name.
        var connectionString = $"Data Source=file:{Guid.NewGuid()}?mode=memory&cache=shared";
        _keepAlive = new SqliteConnection(connectionString);
        // A named in-memory SQLite database is dropped once its last connection closes, so this
        // connection must stay open until Dispose.
        _keepAlive.Open();
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["ConnectionStrings:TestRoom"] = connectionString,
            ["Abp:Telemetry:IsEnabled"] = "false"
        }).Build();
        // The replaced configuration points the TestRoom connection string at this database and
        // turns off telemetry.
        _application = AbpApplicationFactory.Create<TestRoomModule>(options => options.Services.ReplaceConfiguration(configuration));
        _application.Initialize();
        _scope = _application.ServiceProvider.CreateScope();
        Db.Database.EnsureCreated();
    }

    protected TestRoomDbContext Db => Get<TestRoomDbContext>();

    /// <summary>
    /// Every service comes from the one scope opened in the constructor, so all resolutions made
    /// during a test share that scope.
    /// </summary>
    protected T Get<T>() where T : notnull => _scope.ServiceProvider.GetRequiredService<T>();

    protected void Seed(params object[] entities)
    {
        Db.AddRange(entities);
        Db.SaveChanges();
        // Clearing the tracker makes later reads fetch rows from the database instead of reusing
        // the seeded instances.
        Db.ChangeTracker.Clear();
    }

    public void Dispose()
    {
        // Releases things in the reverse of the order they were opened; the keep-alive connection
        // goes last, and the database is dropped with it.
        _scope.Dispose();
        _application.Dispose();
        _keepAlive.Dispose();
    }
}
