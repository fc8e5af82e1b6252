/*
 * Contract for sending a message described by a request and getting back its id.
 */
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using IxvoLio.Abp.Message.Dtos;

namespace IxvoLio.Abp.Message;

public interface IMessageSendAppService : IApplicationService
{
    Task<MessageSendResponseDto> SendAsync(MessageSendRequestDto request);
}
