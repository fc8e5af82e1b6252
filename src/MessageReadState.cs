/*
 * The read state kept on each user message; sending sets UnRead.
 */
namespace IxvoLio.Abp.Message;

public enum MessageReadState
{
    UnRead,
    Read
}
