// Stand-in for Volo.Abp.Localization: English texts from the JSON embedded beside the resource type.
using System;
using System.Text.Json;

namespace Volo.Abp.Localization;

public class LocalizableString(Type resourceType, string name)
{
    public Type ResourceType { get; } = resourceType;
    public string Name { get; } = name;

    public static LocalizableString Create<TResource>(string name) =>
        new LocalizableString(typeof(TResource), name);

    /// <summary>
    /// Always reads the English JSON, whereas ABP localizes into the current UI culture.
    /// </summary>
    public string Localize()
    {
        var file = $"{ResourceType.Namespace}.{ResourceType.Name.Replace("Resource", "")}.en.json";
        using var stream = ResourceType.Assembly.GetManifestResourceStream(file)!;
        using var json = JsonDocument.Parse(stream);
        return json.RootElement.GetProperty("texts").TryGetProperty(Name, out var text) ? text.GetString()! : Name;
    }
}
