/*
 * The kinds of message receiver; User is the only value.
 */
namespace IxvoLio.Abp.Message;

public enum MessageReceiverType
{
    User
}
