/*
 * Creates, reads, lists, updates and deletes message templates in an injected repository. Create
 * and update share Copy, which overwrites the code, the name, every content field and the extra
 * properties from the input. Listing filters first, counts the matches, then sorts and pages them.
 * Lookup by code needs an exact match.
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

public class MessageTemplateAppService(IRepository<MessageTemplateDto, Guid> templateRepository)
    : IMessageTemplateAppService, ITransientDependency
{
    public Task<MessageTemplateDto> GetAsync(Guid id) => templateRepository.GetAsync(id);

    public async Task<PagedResultDto<MessageTemplateDto>> GetListAsync(MessageTemplateListDto input)
    {
        // A null Code or Name skips that filter; otherwise each is a substring match and both must
        // hold. For example, Name "pass" keeps only "Reset password".
        var query = (await templateRepository.GetQueryableAsync())
            .Where(t => input.Code == null || t.Code.Contains(input.Code))
            .Where(t => input.Name == null || t.Name.Contains(input.Name));
        return new PagedResultDto<MessageTemplateDto>(
            query.Count(),
            query.OrderBy(input.Sorting.IsNullOrWhiteSpace() ? nameof(MessageTemplateDto.Code) : input.Sorting)
                .PageBy(input.SkipCount, input.MaxResultCount).ToList());
    }

    public Task<MessageTemplateDto> CreateAsync(CreateOrUpdateMessageTemplateDto input) =>
        templateRepository.InsertAsync(Copy(input, new MessageTemplateDto { Id = Guid.NewGuid() }));

    public async Task<MessageTemplateDto> UpdateAsync(Guid id, CreateOrUpdateMessageTemplateDto input) =>
        Copy(input, await templateRepository.GetAsync(id));

    public Task DeleteAsync(Guid id) => templateRepository.DeleteAsync(id);

    public async Task<MessageTemplateDto> FindByCodeAsync(string code) =>
        (await templateRepository.GetQueryableAsync()).FirstOrDefault(t => t.Code == code)!;

    private static MessageTemplateDto Copy(CreateOrUpdateMessageTemplateDto input, MessageTemplateDto template)
    {
        template.Code = input.Code;
        template.Name = input.Name;
        template.TxtContent = input.TxtContent;
        template.HtmlContent = input.HtmlContent;
        template.MarkdownContent = input.MarkdownContent;
        template.ExtraProperties = input.ExtraProperties;
        return template;
    }
}
