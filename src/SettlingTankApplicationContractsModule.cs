/*
 * Declares the application contracts module and loads the domain-shared, DDD contracts,
 * authorization and feature modules before it; its body adds no configuration.
 */
using Zalvotia.Ics.Helmet.Permissions;
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Features;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.SettlingTank
{
    [DependsOn(
        typeof(SettlingTankDomainSharedModule),
        typeof(AbpDddApplicationContractsModule),
        typeof(AbpAuthorizationModule),
        typeof(AbpFeaturesModule)
        )]
    public class SettlingTankApplicationContractsModule : AbpModule
    {

    }
}
