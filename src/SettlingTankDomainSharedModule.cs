using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.SettlingTank
{
    /// <summary>
    /// Registers localization, so that IStringLocalizerFactory finds SettlingTankResource's texts in
    /// its embedded .resx.
    /// </summary>
    public class SettlingTankDomainSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddLocalization();
        }
    }
}
