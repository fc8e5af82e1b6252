/*
 * Paged, sorted query for templates; Code and Name are optional filters.
 */
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.Message.Dtos;

public class MessageTemplateListDto : PagedAndSortedResultRequestDto
{
    public string? Code { get; set; }
    public string? Name { get; set; }
}
