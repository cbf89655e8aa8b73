/*
 * Starting this module also loads SettlingTankApplicationContractsModule first.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.SettlingTank
{
    [DependsOn(
        typeof(SettlingTankApplicationContractsModule)
        )]
    public class SettlingTankApplicationModule : AbpModule
    {

    }
}
