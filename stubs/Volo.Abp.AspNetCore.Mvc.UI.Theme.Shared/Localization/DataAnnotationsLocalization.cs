// Stand-in for ABP's AbpMvcDataAnnotationsLocalizationOptions: the localization resource of each assembly's
// display names and form texts.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Volo.Abp.AspNetCore.Mvc.DataAnnotations;

public class AbpMvcDataAnnotationsLocalizationOptions
{
    public Dictionary<Assembly, Type> AssemblyResources { get; } = new();

    public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies)
    {
        foreach (var assembly in assemblies)
        {
            AssemblyResources[assembly] = resourceType;
        }
    }

    public Type ResourceOf(Type type) => AssemblyResources.TryGetValue(type.Assembly, out var resource) ? resource : type;
}
