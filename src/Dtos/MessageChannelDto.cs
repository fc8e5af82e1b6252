/*
 * Output shape of a message channel, with full audit fields from its base type and the id of its
 * template.
 */
using System;
using System.Collections.Generic;
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.Message.Dtos;

public class MessageChannelDto : FullAuditedEntityDto<Guid>
{
    public string Name { get; set; } = null!;
    public string DisplayName { get; set; } = null!;
    public string? Remark { get; set; }
    public bool AllowSubscription { get; set; }
    public Guid TemplateId { get; set; }
    /// <summary>
    /// Nullable, so the template object can be absent even when TemplateId is set.
    /// </summary>
    public MessageTemplateDto? Template { get; set; }
    public MessageType MessageType { get; set; } = MessageType.Normal;
    public MessageLifetime MessageLifetime { get; set; }
    public List<string> Providers { get; set; } = [];
}
