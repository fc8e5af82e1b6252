/*
 * Output shape of a message template, with full audit fields and extra properties; it mirrors the
 * create-or-update input plus the id and audit data.
 */
using System;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Data;

namespace IxvoLio.Abp.Message.Dtos;

public class MessageTemplateDto : FullAuditedEntityDto<Guid>, IHasExtraProperties
{
    public string Code { get; set; } = null!;
    public string Name { get; set; } = null!;
    public string? TxtContent { get; set; }
    public string? HtmlContent { get; set; }
    public string? MarkdownContent { get; set; }
    public ExtraPropertyDictionary ExtraProperties { get; set; } = null!;
}
