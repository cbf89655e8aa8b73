/*
 * Checks the contracts module's wiring in a started application: the modules loaded through its
 * dependencies, the module feature's definition and value, and which permissions are granted with
 * the feature off or on. It also checks that display names resolve to resource texts and what the
 * GetAll name lists hold. The string given to SettlingTankTestModule.StartAsync sets the feature's
 * value; null leaves the default, which these tests expect to be off.
 */
using Zalvotia.Ics.SettlingTank.Features;
using Zalvotia.Ics.SettlingTank.Permissions;
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Features;
using Xunit;

namespace Zalvotia.Ics.SettlingTank
{
    public class SettlingTankModuleTests
    {
        [Fact]
        public async Task Boot_loads_the_contracts_module_and_what_it_depends_on()
        {
            using var application = await SettlingTankTestModule.StartAsync<SettlingTankApplicationContractsModule>(null);

            var modules = application.Modules.Select(module => module.Type).ToList();
            // xUnit's Subset takes the superset first, so each listed module must be among those
            // loaded, and other modules may be loaded too.
            Assert.Subset(modules.ToHashSet(), new[]
            {
                typeof(SettlingTankApplicationContractsModule), typeof(SettlingTankDomainSharedModule),
                typeof(AbpDddApplicationContractsModule), typeof(AbpAuthorizationModule), typeof(AbpFeaturesModule)
            }.ToHashSet());
        }

        [Theory]
        [InlineData(null, false)]
        [InlineData("True", true)]
        public async Task Module_feature_is_off_by_default_and_follows_the_host_value(string enableModule, bool enabled)
        {
            using var application = await SettlingTankTestModule.StartAsync<SettlingTankApplicationContractsModule>(enableModule);

            var group = (await application.ServiceProvider.GetRequiredService<IFeatureDefinitionManager>().GetGroupsAsync())
                .Single(featureGroup => featureGroup.Name == "Ics.SettlingTank");
            // Single both checks that the group has exactly one feature and returns it.
            var feature = Assert.Single(group.Features);
            Assert.Equal("Ics.SettlingTank.EnableModule", feature.Name);
            Assert.Equal("False", feature.DefaultValue);
            Assert.True(feature.IsVisibleToClients);
            Assert.Equal(enabled, await application.ServiceProvider.GetRequiredService<IFeatureChecker>().IsEnabledAsync(feature.Name));
        }

        [Theory]
        [InlineData(null, false)]
        [InlineData("true", true)]
        public async Task Every_permission_of_the_group_is_granted_only_while_the_module_is_on(string enableModule, bool granted)
        {
            // Starts SettlingTankTestModule itself, because OtherPermission from it is also in the
            // group and must follow the same on and off rule.
            using var application = await SettlingTankTestModule.StartAsync<SettlingTankTestModule>(enableModule);

            var group = (await application.ServiceProvider.GetRequiredService<IPermissionDefinitionManager>().GetGroupsAsync())
                .Single(permissionGroup => permissionGroup.Name == SettlingTankPermissions.GroupName);
            var names = group.GetPermissionsWithChildren().Select(permission => permission.Name).ToList();
            // The count takes parents and children together, because GetPermissionsWithChildren
            // flattens the tree.
            Assert.Equal(11, names.Count);
            Assert.Contains(SettlingTankPermissions.SettlingTankAlertRecord.Default, names);
            Assert.Contains(SettlingTankTestModule.OtherPermission, names);
            var permissionChecker = application.ServiceProvider.GetRequiredService<IPermissionChecker>();
            foreach (var name in names)
            {
                // The permission's name is the failure message, so a failure names the permission
                // that broke the rule.
                Assert.True(granted == await permissionChecker.IsGrantedAsync(name), name);
            }
        }

        [Fact]
        public async Task Display_names_resolve_to_the_resource_texts()
        {
            using var application = await SettlingTankTestModule.StartAsync<SettlingTankApplicationContractsModule>(null);
            var localizer = application.ServiceProvider.GetRequiredService<IStringLocalizerFactory>();

            var feature = await application.ServiceProvider.GetRequiredService<IFeatureDefinitionManager>().GetAsync(SettlingTankFeatures.EnableModule);
            Assert.Equal("启用沉降箱模块", feature.DisplayName.Localize(localizer).Value);
            var permissionDefinitionManager = application.ServiceProvider.GetRequiredService<IPermissionDefinitionManager>();
            var permissions = (await permissionDefinitionManager.GetGroupsAsync()).SelectMany(group => group.GetPermissionsWithChildren()).ToList();
            // ResourceNotFound is true when the .resx has no text for the key, so every permission
            // needs a text.
            Assert.All(permissions, permission => Assert.False(permission.DisplayName.Localize(localizer).ResourceNotFound, permission.Name));
            var alertRecord = await permissionDefinitionManager.GetOrNullAsync(SettlingTankPermissions.SettlingTankAlertRecord.Default);
            Assert.Equal("预警数据", alertRecord.DisplayName.Localize(localizer).Value);
        }

        [Fact]
        public void GetAll_lists_every_name_constant()
        {
            // Sorting by length makes the check hold whatever order GetAll uses, and it expects
            // the group name to be the shorter name.
            Assert.Equal(new[] { SettlingTankFeatures.GroupName, SettlingTankFeatures.EnableModule }, SettlingTankFeatures.GetAll().OrderBy(name => name.Length));
            var permissions = SettlingTankPermissions.GetAll();
            // GetAll also returns GroupName, which is not a permission, so this count is not the
            // group's permission count.
            Assert.Equal(15, permissions.Length);
            Assert.Contains(SettlingTankPermissions.GroupName, permissions);
            Assert.Contains(SettlingTankPermissions.SettlingTankClientVerificationSetting.Delete, permissions);
        }
    }
}
