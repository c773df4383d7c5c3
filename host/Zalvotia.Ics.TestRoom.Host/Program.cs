/*
 * Builds the web host, registers and initializes the ABP module tree rooted at TestRoomHostModule,
 * then sets up the request pipeline. Every request's user is replaced by one principal built once
 * at startup from the SignIn configuration section. That principal holds one "permission" claim
 * per comma-separated entry, plus a name-identifier claim and a name claim. Client libraries are
 * served from node_modules only when their dist folder exists.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Claims;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Zalvotia.Ics.TestRoom.Host;
using Zalvotia.Ics.TestRoom.Web.Options;

var builder = WebApplication.CreateBuilder(args);
builder.Services.Configure<TestRoomWebOptions>(builder.Configuration.GetSection("TestRoomWeb"));
var application = await builder.Services.AddApplicationAsync<TestRoomHostModule>();
var app = builder.Build();
// Module initialization needs the built service provider, so it runs after Build and before the
// pipeline is set up.
await application.InitializeAsync(app.Services);

// Sign-in stand-in: every request is the configured user holding the configured permissions.
var signIn = app.Configuration.GetSection("SignIn");
var claims = signIn["Permissions"].Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
    .Select(p => new Claim("permission", p))
    .Append(new Claim(ClaimTypes.NameIdentifier, signIn["UserId"]))
    .Append(new Claim(ClaimTypes.Name, signIn["UserName"]))
    .ToList();
app.Use((context, next) =>
{
    context.User = new ClaimsPrincipal(new ClaimsIdentity(claims, "StandIn"));
    return next(context);
});

app.UseAbpVirtualFiles();
foreach (var library in new[] { "jquery", "bootstrap", "echarts" })
{
    var folder = Path.Combine(app.Environment.ContentRootPath, "node_modules", library, "dist");
    if (Directory.Exists(folder))
    {
        app.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(folder), RequestPath = "/libs/" + library });
    }
}

app.UseRouting();
app.UseAuthorization();
app.MapRazorPages();
app.MapControllers();
await app.RunAsync();

public partial class Program
{
}
