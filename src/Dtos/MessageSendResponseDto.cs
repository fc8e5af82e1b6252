/*
 * Returned by a send request; the message id is carried as a nullable string.
 */
namespace IxvoLio.Abp.Message.Dtos;

public class MessageSendResponseDto
{
    public string? MessageId { get; set; }
}
