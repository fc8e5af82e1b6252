/*
 * Describes a sent message as returned to clients, with audit fields and extra properties from its
 * base type, plus its channel, payload and links.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.Message.Dtos;

public class MessageInfoDto : ExtensibleFullAuditedEntityDto<Guid>
{
    public string Title { get; set; } = null!;
    public int Category { get; set; }
    public bool Delayed { get; set; }             
    public DateTime? DelayedOn { get; set; }
    public Guid ChannelId { get; set; }
    public MessageChannelDto? Channel { get; set; }
    /// <summary>
    /// Starts as a new instance, so it is not null by default.
    /// </summary>
    public MessageData Data { get; set; } = new();
    public string? Url { get; set; }
    public string? H5Url { get; set; }
    public string? ProviderName { get; set; }
    public string? ProviderKey { get; set; }
}
