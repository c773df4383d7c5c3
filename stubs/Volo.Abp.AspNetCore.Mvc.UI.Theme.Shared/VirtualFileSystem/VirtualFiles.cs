// Stand-in for Volo.Abp.VirtualFileSystem: modules' embedded files, served as static files by the host.
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Options;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.VirtualFileSystem
{
    public class VirtualFileSetList : List<IFileProvider>
    {
        /// <summary>
        /// Serves the embedded files of <typeparamref name="T"/>'s assembly at their path under the base namespace.
        /// </summary>
        public void AddEmbedded<T>(string baseNamespace) => Add(new EmbeddedFileProvider(typeof(T).Assembly, baseNamespace));
    }

    public class AbpVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = new();
    }
}

namespace Microsoft.AspNetCore.Builder
{
    public static class AbpVirtualFileApplicationBuilderExtensions
    {
        public static IApplicationBuilder UseAbpVirtualFiles(this IApplicationBuilder app)
        {
            var fileSets = app.ApplicationServices.GetRequiredService<IOptions<AbpVirtualFileSystemOptions>>().Value.FileSets;
            return app.UseStaticFiles(new StaticFileOptions { FileProvider = new CompositeFileProvider(fileSets.AsEnumerable()) });
        }
    }
}
