/*
 * Sends one message. It first loads the channel, which throws for an unknown id before anything is
 * stored. It then inserts a message record that copies the request's fields and data entries, and
 * inserts one unread user-message row per receiver that points to it. The response carries the new
 * message id as a string.
 */
using System;
using System.Threading.Tasks;
using IxvoLio.Abp.Message.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Repositories;

namespace IxvoLio.Abp.Message;

public class MessageSendAppService(
    IRepository<MessageChannelDto, Guid> channelRepository,
    IRepository<MessageInfoDto, Guid> messageRepository,
    IRepository<UserMessageDto, Guid> userMessageRepository)
    : IMessageSendAppService, ITransientDependency
{
    public async Task<MessageSendResponseDto> SendAsync(MessageSendRequestDto request)
    {
        var channel = await channelRepository.GetAsync(request.ChannelId);
        var message = new MessageInfoDto
        {
            Id = Guid.NewGuid(),
            Title = request.Title,
            Category = request.Category,
            Delayed = request.Delayed,
            DelayedOn = request.DelayedOn,
            ChannelId = channel.Id,
            Channel = channel,
            Url = request.Url,
            H5Url = request.H5Url
        };
        foreach (var (key, value) in request.Data)
        {
            message.Data[key] = value;
        }
        await messageRepository.InsertAsync(message);

        foreach (var receiver in request.Receivers)
        {
            await userMessageRepository.InsertAsync(new UserMessageDto
            {
                Id = Guid.NewGuid(),
                UserId = Guid.Parse(receiver.Receiver!),
                MessageId = message.Id,
                ReadStatus = MessageReadState.UnRead,
                MessageInfo = message
            });
        }
        return new MessageSendResponseDto { MessageId = message.Id.ToString() };
    }
}
