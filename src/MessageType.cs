namespace IxvoLio.Abp.Message;

public enum MessageType
{
    Normal
}
