/*
 * Links a user to a message and its read state, and can also carry the full message details in
 * MessageInfo.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.Message.Dtos;

public class UserMessageDto : FullAuditedEntityDto<Guid>
{
    public Guid UserId { get; set; }
    public Guid MessageId { get; set; }
    public Guid ReceivedId { get; set; }
    public MessageReadState ReadStatus { get; set; }
    public MessageInfoDto? MessageInfo { get; set; }
}
