/*
 * Request for sending a message through a channel: title, category, optional delay time, links, a
 * free-form data dictionary and the receivers.
 */
using System;
using System.Collections.Generic;

namespace IxvoLio.Abp.Message.Dtos;

public class MessageSendRequestDto
{
    public string Title { get; set; } = null!;

    public int Category { get; set; }
    public bool Delayed { get; set; }
    public DateTime? DelayedOn { get; set; }
    public Guid ChannelId { get; set; }
    public string? Url { get; set; }
    public string? H5Url { get; set; }
    /// <summary>
    /// Both collections start empty rather than null.
    /// </summary>
    public Dictionary<string, object> Data { get; set; } = [];
    public List<MessageReceiverDto> Receivers { get; set; } = [];

}
