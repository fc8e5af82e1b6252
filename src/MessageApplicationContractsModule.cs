/*
 * Declares the contracts module. DependsOn makes ABP load the shared domain, application-contract
 * and authorization modules before this one.
 */
using IxvoLio.Abp.Message.Localization;
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;
using Volo.Abp.Localization;

namespace IxvoLio.Abp.Message;

[DependsOn(
    typeof(MessageDomainSharedModule),
    typeof(AbpDddApplicationContractsModule),
    typeof(AbpAuthorizationModule)
)]
public class MessageApplicationContractsModule : AbpModule
{

}
