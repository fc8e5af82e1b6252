/*
 * An ABP module with no configuration of its own.
 */
using Volo.Abp.Modularity;

namespace IxvoLio.Abp.Message;

public class MessageDomainSharedModule : AbpModule
{

}
