// Stand-in for Volo.Abp.Data: objects carrying named extra values, read with a fallback.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Volo.Abp.Data;

public class ExtraPropertyDictionary : Dictionary<string, object?>
{
}

public interface IHasExtraProperties
{
    ExtraPropertyDictionary ExtraProperties { get; }
}

public static class HasExtraPropertiesExtensions
{
    /// <summary>
    /// A missing or null value gives <paramref name="defaultValue"/>; any other is converted to
    /// <typeparamref name="TProperty"/> (an empty string for a nullable type gives null).
    /// </summary>
    public static TProperty GetProperty<TProperty>(this IHasExtraProperties source, string name, TProperty defaultValue = default)
    {
        if (!source.ExtraProperties.TryGetValue(name, out var value) || value == null)
        {
            return defaultValue;
        }

        if (value is TProperty typed)
        {
            return typed;
        }

        var type = Nullable.GetUnderlyingType(typeof(TProperty));
        if (type != null && value is string text && string.IsNullOrWhiteSpace(text))
        {
            return default;
        }

        var converter = TypeDescriptor.GetConverter(type ?? typeof(TProperty));
        return (TProperty)converter.ConvertFrom(null, System.Globalization.CultureInfo.InvariantCulture, value.ToString())!;
    }
}
