/*
 * Starts the example web host in memory for one test, on a temp-folder database file unique to the
 * instance, with extra configuration keys applied through UseSetting. Tests talk to it over one
 * shared HttpClient and seed entities or run services in their own DI scopes. Disposing the
 * factory stops the host and then deletes the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Security.Claims;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.TestRoom.EntityFrameworkCore;

namespace Zalvotia.Ics.TestRoom.Tests.Web;

/// <summary>
/// The example host on a database file of its own, with the given settings.
/// </summary>
public class TestRoomHostFactory : WebApplicationFactory<Program>
{
    /// <summary>
    /// A fresh Guid per instance keeps tests from sharing rows, even when they run in parallel.
    /// </summary>
    private readonly string _database = Path.Combine(Path.GetTempPath(), $"testroom-{Guid.NewGuid():N}.db");
    private readonly (string Key, string Value)[] _settings;
    private HttpClient _client;

    public TestRoomHostFactory(params (string Key, string Value)[] settings)
    {
        _settings = settings;
    }

    /// <summary>
    /// The client is created on first use and then reused, so the cookies it keeps carry over
    /// between a form GET and its POST.
    /// </summary>
    public HttpClient Client => _client ??= CreateClient();

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        // Pooling is off so that no pooled connection keeps the file open when Dispose deletes it.
        builder.UseSetting("ConnectionStrings:TestRoom", $"Data Source={_database};Pooling=false");
        foreach (var (key, value) in _settings)
        {
            builder.UseSetting(key, value);
        }
    }

    /// <summary>
    /// Runs <paramref name="action"/> in a request scope whose user holds <paramref name="permissions"/>.
    /// </summary>
    public async Task<T> InScopeAsync<T>(Func<IServiceProvider, Task<T>> action, params string[] permissions)
    {
        using var scope = Services.CreateScope();
        // Naming an authentication type makes the identity count as authenticated, and each
        // permission name becomes a claim of type permission.
        var identity = new ClaimsIdentity("Test");
        foreach (var permission in permissions)
        {
            identity.AddClaim(new Claim("permission", permission));
        }

        // Services that read the current user through IHttpContextAccessor see this principal,
        // since no real request runs in this scope.
        scope.ServiceProvider.GetRequiredService<IHttpContextAccessor>().HttpContext =
            new DefaultHttpContext { User = new ClaimsPrincipal(identity), RequestServices = scope.ServiceProvider };
        return await action(scope.ServiceProvider);
    }

    public async Task SeedAsync(params object[] entities)
    {
        using var scope = Services.CreateScope();
        var db = scope.ServiceProvider.GetRequiredService<TestRoomDbContext>();
        // AddRange works out each object's entity type, so one call can seed clients, records,
        // rules and details together in one save.
        db.AddRange(entities);
        await db.SaveChangesAsync();
    }

    /// <summary>
    /// The page's HTML, decoded.
    /// </summary>
    public async Task<string> GetPageAsync(string url) => WebUtility.HtmlDecode(await Client.GetStringAsync(url));

    /// <summary>
    /// Opens a form page and posts its form with the given fields, as its script does.
    /// </summary>
    public async Task<HttpResponseMessage> PostFormAsync(string formUrl, string postUrl, Dictionary<string, string> fields)
    {
        var page = await Client.GetStringAsync(formUrl);
        // The antiforgery token is taken from the raw, undecoded page and sent with the fields;
        // its matching cookie arrived with the GET on the same client.
        fields["__RequestVerificationToken"] = Regex.Match(page, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
        return await Client.PostAsync(postUrl, new FormUrlEncodedContent(fields));
    }

    protected override void Dispose(bool disposing)
    {
        // The host is disposed first so that nothing still uses the file when it is deleted.
        base.Dispose(disposing);
        File.Delete(_database);
    }
}
