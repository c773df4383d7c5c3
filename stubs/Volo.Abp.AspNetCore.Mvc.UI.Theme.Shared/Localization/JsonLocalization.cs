// Stand-in for Volo.Abp.Localization: string localizers reading a resource's embedded JSON texts
// ({"culture": ..., "texts": {...}}); a key with no text gives the key itself.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;

namespace Volo.Abp.Localization;

[AttributeUsage(AttributeTargets.Class)]
public class LocalizationResourceNameAttribute : Attribute
{
    public string Name { get; }

    public LocalizationResourceNameAttribute(string name)
    {
        Name = name;
    }
}

public class LocalizationResource
{
    public Type ResourceType { get; }
    public string DefaultCultureName { get; }
    public List<string> VirtualJsonPaths { get; } = new();

    public LocalizationResource(Type resourceType, string defaultCultureName)
    {
        ResourceType = resourceType;
        DefaultCultureName = defaultCultureName;
    }

    public LocalizationResource AddVirtualJson(string path)
    {
        VirtualJsonPaths.Add(path);
        return this;
    }
}

public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
{
    public LocalizationResource Add<TResource>(string defaultCultureName)
    {
        var resource = new LocalizationResource(typeof(TResource), defaultCultureName);
        this[typeof(TResource)] = resource;
        return resource;
    }
}

public class AbpLocalizationOptions
{
    public LocalizationResourceDictionary Resources { get; } = new();
}

public class JsonStringLocalizerFactory : IStringLocalizerFactory
{
    private readonly AbpLocalizationOptions _options;
    private readonly ConcurrentDictionary<Type, JsonStringLocalizer> _localizers = new();

    public JsonStringLocalizerFactory(IOptions<AbpLocalizationOptions> options)
    {
        _options = options.Value;
    }

    public IStringLocalizer Create(Type resourceSource) => _localizers.GetOrAdd(resourceSource, Load);

    public IStringLocalizer Create(string baseName, string location) => new JsonStringLocalizer(new());

    /// <summary>
    /// The texts of the resource's default culture, from the embedded JSON files under its virtual paths.
    /// </summary>
    private JsonStringLocalizer Load(Type resourceType)
    {
        var texts = new Dictionary<string, string>();
        if (_options.Resources.TryGetValue(resourceType, out var resource))
        {
            var assembly = resourceType.Assembly;
            foreach (var prefix in resource.VirtualJsonPaths.Select(path => path.Trim('/').Replace('/', '.') + "."))
            {
                foreach (var name in assembly.GetManifestResourceNames().Where(n => n.Contains(prefix) && n.EndsWith(".json")))
                {
                    using var stream = assembly.GetManifestResourceStream(name)!;
                    using var json = JsonDocument.Parse(stream);
                    // Only files whose culture equals the default are read, whatever the request's
                    // culture. ABP uses the current UI culture and falls back through parent
                    // cultures to the default.
                    if (json.RootElement.GetProperty("culture").GetString() == resource.DefaultCultureName)
                    {
                        foreach (var text in json.RootElement.GetProperty("texts").EnumerateObject())
                        {
                            texts[text.Name] = text.Value.GetString()!;
                        }
                    }
                }
            }
        }

        return new JsonStringLocalizer(texts);
    }
}

public class JsonStringLocalizer : IStringLocalizer
{
    private readonly Dictionary<string, string> _texts;

    public JsonStringLocalizer(Dictionary<string, string> texts)
    {
        _texts = texts;
    }

    public LocalizedString this[string name] =>
        _texts.TryGetValue(name, out var value) ? new LocalizedString(name, value) : new LocalizedString(name, name, true);

    public LocalizedString this[string name, params object[] arguments] =>
        new(name, string.Format(CultureInfo.CurrentCulture, this[name].Value, arguments), this[name].ResourceNotFound);

    public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures) =>
        _texts.Select(t => new LocalizedString(t.Key, t.Value));
}
