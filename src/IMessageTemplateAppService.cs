/*
 * Template service contract: standard CRUD from ICrudAppService, with one DTO for both create and
 * update, plus lookup by template code.
 */
using IxvoLio.Abp.Message.Dtos;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace IxvoLio.Abp.Message;

public interface IMessageTemplateAppService :
    ICrudAppService<
           MessageTemplateDto,
           Guid,
           MessageTemplateListDto,
           CreateOrUpdateMessageTemplateDto>
{
   
    Task<MessageTemplateDto> FindByCodeAsync(string code);
}
