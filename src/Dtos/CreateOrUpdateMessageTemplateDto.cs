/*
 * Carries the input for creating or editing a message template: text, HTML and Markdown bodies
 * plus extensible extra properties.
 */
using Volo.Abp.Data;

namespace IxvoLio.Abp.Message.Dtos;

public class CreateOrUpdateMessageTemplateDto : IHasExtraProperties
{
    public string Code { get; set; } = null!;
    public string Name { get; set; } = null!;
    public string? TxtContent { get; set; }
    public string? HtmlContent { get; set; }
    public string? MarkdownContent { get; set; }
    /// <summary>
    /// Starts null until it is assigned.
    /// </summary>
    public ExtraPropertyDictionary ExtraProperties { get; set; } = null!;
}
