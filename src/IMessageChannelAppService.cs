/*
 * Channel service contract: standard CRUD from ICrudAppService, with one DTO for both create and
 * update, plus lookup by channel name.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using IxvoLio.Abp.Message.Dtos;

namespace IxvoLio.Abp.Message;

public interface IMessageChannelAppService :
    ICrudAppService<
           MessageChannelDto,
           Guid,
           MessageChannelListDto,
           CreateOrUpdateMessageChannelDto>
{
    Task<MessageChannelDto> FindByNameAsync(string name);
}
