/*
 * Contract for a user's own messages: paged listing, fetching one, changing read state singly or
 * in bulk, counting unread ones, and deleting.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using IxvoLio.Abp.Message.Dtos;

namespace IxvoLio.Abp.Message;

public interface IUserMessageAppService : IApplicationService
{

    Task<PagedResultDto<UserMessageDto>> GetListAsync(UserMessageListDto input);
    Task<UserMessageDto> GetAsync(Guid id);
    Task<UserMessageDto> SetReadStateAsync(Guid id, MessageReadState state);
    /// <summary>
    /// The bulk overload returns nothing, unlike the single-id overload, which returns a
    /// UserMessageDto.
    /// </summary>
    Task SetReadStateAsync(List<Guid> ids, MessageReadState state);
    Task<long> GetUnReadCountAsync(int? category, string providerKey);
    Task DeleteAsync(Guid id);
    Task<int> DeleteAllReadAsync();
   

}
