/*
 * Serves the current user's inbox. Every query starts from GetDeliveredAsync, which keeps only
 * rows of the current user id whose message is not delayed or is already due. Rows outside that
 * set are invisible to listing, counts, lookups, read-state changes and deletes. A lookup by id
 * for such a row throws EntityNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using IxvoLio.Abp.Message.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Users;

namespace IxvoLio.Abp.Message;

public class UserMessageAppService(IRepository<UserMessageDto, Guid> userMessageRepository, ICurrentUser currentUser)
    : IUserMessageAppService, ITransientDependency
{
    public async Task<PagedResultDto<UserMessageDto>> GetListAsync(UserMessageListDto input)
    {
        // A null or empty criterion is skipped, and the remaining ones must all match. Filter is
        // matched as a substring of the message title.
        var query = (await GetDeliveredAsync())
            .Where(m => input.ReadState == null || m.ReadStatus == input.ReadState)
            .Where(m => string.IsNullOrEmpty(input.Filter) || m.MessageInfo!.Title.Contains(input.Filter))
            .Where(m => input.Category == null || m.MessageInfo!.Category == input.Category)
            .Where(m => string.IsNullOrEmpty(input.ProviderKey) || m.MessageInfo!.ProviderKey == input.ProviderKey);
        return new PagedResultDto<UserMessageDto>(
            query.Count(),
            query.OrderBy(input.Sorting.IsNullOrWhiteSpace() ? "CreationTime desc" : input.Sorting)
                .PageBy(input.SkipCount, input.MaxResultCount).ToList());
    }

    public async Task<UserMessageDto> GetAsync(Guid id) =>
        (await GetDeliveredAsync()).FirstOrDefault(m => m.Id == id)
            ?? throw new EntityNotFoundException(typeof(UserMessageDto), id);

    public async Task<UserMessageDto> SetReadStateAsync(Guid id, MessageReadState state)
    {
        // Going through GetAsync means an id outside the user's delivered messages throws instead
        // of being changed.
        var entry = await GetAsync(id);
        entry.ReadStatus = state;
        return entry;
    }

    public async Task SetReadStateAsync(List<Guid> ids, MessageReadState state)
    {
        // Stops at the first id that throws; the ids before it stay changed.
        foreach (var id in ids)
        {
            await SetReadStateAsync(id, state);
        }
    }

    public async Task<long> GetUnReadCountAsync(int? category, string providerKey) =>
        (await GetListAsync(new() { ReadState = MessageReadState.UnRead, Category = category, ProviderKey = providerKey }))
            .TotalCount;

    public async Task DeleteAsync(Guid id)
    {
        // Checks ownership and delivery first, so another user's row is not deleted through this
        // method.
        await GetAsync(id);
        await userMessageRepository.DeleteAsync(id);
    }

    public async Task<int> DeleteAllReadAsync()
    {
        // The rows are collected into a list first, and its Count is the number returned.
        var read = (await GetDeliveredAsync()).Where(m => m.ReadStatus == MessageReadState.Read).ToList();
        foreach (var entry in read)
        {
            await userMessageRepository.DeleteAsync(entry.Id);
        }
        return read.Count;
    }

    private async Task<IQueryable<UserMessageDto>> GetDeliveredAsync() =>
        (await userMessageRepository.GetQueryableAsync()).Where(m => m.UserId == currentUser.Id
            && (!m.MessageInfo!.Delayed || m.MessageInfo.DelayedOn <= DateTime.Now));
}
