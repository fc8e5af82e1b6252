using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.Message.Dtos;

/// <summary>
/// Filter is optional; without it all channels are listed.
/// </summary>
public class MessageChannelListDto : PagedAndSortedResultRequestDto
{
    public string? Filter { get; set; }
}
