/*
 * Paged, sorted query for a user's messages; every filter is nullable, so each one may be left
 * out.
 */
using Volo.Abp.Application.Dtos;

namespace IxvoLio.Abp.Message.Dtos;

public class UserMessageListDto : PagedAndSortedResultRequestDto
{
    public MessageReadState? ReadState { get; set; }
    public string? Filter { get; set; }
    public int? Category { get; set; }
    public string? ProviderKey { get; set; }
}
