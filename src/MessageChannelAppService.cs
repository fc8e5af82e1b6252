/*
 * Creates, reads, lists, updates and deletes message channels kept in an injected repository.
 * Single reads also attach the channel's template. Create and update both go through Copy, which
 * overwrites every editable field from the input, so a field left out of an update is cleared.
 * Lookup by name needs an exact match.
 */
using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using IxvoLio.Abp.Message.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Repositories;

namespace IxvoLio.Abp.Message;

public class MessageChannelAppService(
    IRepository<MessageChannelDto, Guid> channelRepository,
    IRepository<MessageTemplateDto, Guid> templateRepository)
    : IMessageChannelAppService, ITransientDependency
{
    public async Task<MessageChannelDto> GetAsync(Guid id)
    {
        var channel = await channelRepository.GetAsync(id);
        // FindAsync is used rather than GetAsync, so a channel with no matching template keeps
        // Template null instead of throwing. The test relies on this for "notice".
        channel.Template = await templateRepository.FindAsync(channel.TemplateId);
        return channel;
    }

    public async Task<PagedResultDto<MessageChannelDto>> GetListAsync(MessageChannelListDto input)
    {
        // An empty filter keeps every channel; otherwise a substring of either name matches. For
        // example, "news" matches "news" and "Site news" but not "Alerts".
        var query = (await channelRepository.GetQueryableAsync())
            .Where(c => string.IsNullOrEmpty(input.Filter)
                || c.Name.Contains(input.Filter)
                || c.DisplayName.Contains(input.Filter));
        // TotalCount is taken before paging. With no Sorting the order is by Name, given as a
        // Dynamic LINQ string, so two matches with SkipCount 1 and MaxResultCount 1 return only
        // the second by name.
        return new PagedResultDto<MessageChannelDto>(
            query.Count(),
            query.OrderBy(input.Sorting.IsNullOrWhiteSpace() ? nameof(MessageChannelDto.Name) : input.Sorting)
                .PageBy(input.SkipCount, input.MaxResultCount).ToList());
    }

    public Task<MessageChannelDto> CreateAsync(CreateOrUpdateMessageChannelDto input) =>
        channelRepository.InsertAsync(Copy(input, new MessageChannelDto { Id = Guid.NewGuid() }));

    public async Task<MessageChannelDto> UpdateAsync(Guid id, CreateOrUpdateMessageChannelDto input) =>
        Copy(input, await channelRepository.GetAsync(id));

    public Task DeleteAsync(Guid id) => channelRepository.DeleteAsync(id);

    public async Task<MessageChannelDto> FindByNameAsync(string name) =>
        (await channelRepository.GetQueryableAsync()).FirstOrDefault(c => c.Name == name)!;

    private static MessageChannelDto Copy(CreateOrUpdateMessageChannelDto input, MessageChannelDto channel)
    {
        channel.Name = input.Name;
        channel.DisplayName = input.DisplayName;
        channel.Remark = input.Remark;
        channel.AllowSubscription = input.AllowSubscription;
        channel.TemplateId = input.TemplateId;
        channel.MessageType = input.MessageType;
        channel.MessageLifetime = input.MessageLifetime;
        channel.Providers = input.Providers;
        return channel;
    }
}
