/*
 * Names one receiver of a message as a receiver type plus an optional receiver string.
 */
namespace IxvoLio.Abp.Message.Dtos;

public class MessageReceiverDto
{
    public MessageReceiverType ReceiverType { get; set; }
    public string? Receiver { get; set; }
}
