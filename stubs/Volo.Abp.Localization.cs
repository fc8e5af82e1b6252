// Stands in for Volo.Abp.Localization, which NuGet does not serve here: English texts only, read from
// the JSON file embedded beside the resource type (MessageResource: Localization/Message/en.json).
using System;
using System.Text.Json;

namespace Volo.Abp.Localization;

public class LocalizableString(Type resourceType, string name)
{
    public Type ResourceType { get; } = resourceType;
    public string Name { get; } = name;

    public static LocalizableString Create<TResource>(string name)
    {
        return new LocalizableString(typeof(TResource), name);
    }

    public string Localize()
    {
        var file = $"{ResourceType.Namespace}.{ResourceType.Name.Replace("Resource", "")}.en.json";
        using var stream = ResourceType.Assembly.GetManifestResourceStream(file);
        if (stream == null)
        {
            return Name;
        }
        using var json = JsonDocument.Parse(stream);
        return json.RootElement.GetProperty("texts").TryGetProperty(Name, out var text) ? text.GetString()! : Name;
    }
}
