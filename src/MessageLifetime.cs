/*
 * Lifetime options for a channel's messages; only Permanent is defined.
 */
namespace IxvoLio.Abp.Message;

public enum MessageLifetime
{
    Permanent
}
