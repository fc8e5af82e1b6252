/*
 * An empty class whose namespace and name can serve as a resource type for LocalizableString.
 */
namespace IxvoLio.Abp.Message.Localization;

public class MessageResource
{
}
