using Zalvotia.Ics.SettlingTank.Features;
using Zalvotia.Ics.SettlingTank.Permissions;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.SettlingTank
{
    /// <summary>
    /// Another module whose provider adds a permission to the SettlingTank group.
    /// </summary>
    [DependsOn(typeof(SettlingTankApplicationModule))]
    public class SettlingTankTestModule : AbpModule
    {
        public const string OtherPermission = SettlingTankPermissions.GroupName + ".Other";

        /// <summary>
        /// Starts an ABP application on TModule; enableModule is the host's value of the module
        /// feature, or null to leave it unset.
        /// </summary>
        public static async Task<IAbpApplicationWithInternalServiceProvider> StartAsync<TModule>(string enableModule)
            where TModule : IAbpModule
        {
            var application = await AbpApplicationFactory.CreateAsync<TModule>(options =>
                options.Services.ReplaceConfiguration(new ConfigurationBuilder()
                    .AddInMemoryCollection(new Dictionary<string, string> { ["Features:" + SettlingTankFeatures.EnableModule] = enableModule })
                    .Build()));
            await application.InitializeAsync();
            return application;
        }
    }

    public class OtherPermissionDefinitionProvider : PermissionDefinitionProvider
    {
        public override void Define(IPermissionDefinitionContext context)
        {
            context.GetGroup(SettlingTankPermissions.GroupName).AddPermission(SettlingTankTestModule.OtherPermission);
        }
    }
}
