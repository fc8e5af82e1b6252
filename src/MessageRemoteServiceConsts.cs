/*
 * Both constants hold the same text. Because they are consts, their values are compiled into any
 * code that reads them.
 */
namespace IxvoLio.Abp.Message;
//客户端调用时服务名称
public class MessageRemoteServiceConsts
{
    public const string RemoteServiceName = "MessageService";
    public const string ModuleName = "MessageService";
}
