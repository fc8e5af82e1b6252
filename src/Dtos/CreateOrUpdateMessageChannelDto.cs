/*
 * Carries the input for creating or editing a message channel. The channel service uses this one
 * shape for both create and update through its CRUD type parameters.
 */
using System;
using System.Collections.Generic;

namespace IxvoLio.Abp.Message.Dtos;

public class CreateOrUpdateMessageChannelDto
{
    public string Name { get; set; } = null!;
    public string DisplayName { get; set; } = null!;
    public string? Remark { get; set; }
    public bool AllowSubscription { get; set; }
    public Guid TemplateId { get; set; }
    public MessageType MessageType { get; set; } = MessageType.Normal;
    public MessageLifetime MessageLifetime { get; set; }
    /// <summary>
    /// Starts as an empty list, so it is not null unless a caller assigns null.
    /// </summary>
    public List<string> Providers { get; set; } = [];
}
