using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.Message.Dtos;

/// <summary>
/// Filter is declared non-nullable but has no default value.
/// </summary>
public class MessageChannelListDto : PagedAndSortedResultRequestDto
{
    public string Filter { get; set; }
}
