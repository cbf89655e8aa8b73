/*
 * Define builds the permission tree: client view with create, update and delete; record view;
 * alarm-setting view with create, update and delete; and alert-record view. It attaches a
 * feature-based state checker to each node as it goes. PostDefine runs after all providers have
 * defined their permissions. It walks the whole group again and adds the checker to every
 * permission and child it finds. So permissions added to this group by any other provider are also
 * switched off whenever the module feature is off.
 */
using Zalvotia.Ics.Helmet.Permissions;
using Zalvotia.Ics.SettlingTank.Features;
using Zalvotia.Ics.SettlingTank.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.SettlingTank.Permissions
{
    public class SettlingTankPermissionDefinitionProvider : PermissionDefinitionProvider
    {
        /// <summary>
        /// GetPermissionsWithChildren flattens the tree. The alert-record permission, created in
        /// Define without a checker, is gated only through this pass.
        /// </summary>
        public override void PostDefine(IPermissionDefinitionContext context)

        {
            // 获取沉降箱模块全局启用标识
            var settlingTankSimpleStateChecker = new SettlingTankSimpleStateChecker(SettlingTankFeatures.EnableModule);

            // 全局条件赋值，并入注册值集合

            foreach (var item in context.GetGroup(SettlingTankPermissions.GroupName).GetPermissionsWithChildren())

            {
                // One checker instance serves every permission; it stores only the feature name,
                // so sharing it carries no per-permission state.
                item.StateCheckers.Add(settlingTankSimpleStateChecker);

            }

        }

        /// <summary>
        /// Every AddPermission and AddChild passes MultiTenancySides.Both and isEnabled true, so
        /// each permission is offered to host and tenants and starts enabled.
        /// </summary>
        public override void Define(IPermissionDefinitionContext context)
        {
            var settlingTankSimpleStateChecker = new SettlingTankSimpleStateChecker(SettlingTankFeatures.EnableModule);

            // The permission group name is the same string as the feature group name, but the two
            // are kept in separate registries and do not collide.
            var group = context.AddGroup(SettlingTankPermissions.GroupName, L("Permission:SettlingTank"));

            // -------------------------------
            // 测试源相关权限
            // -------------------------------
            var settlingTankClientPermission = group.AddPermission(SettlingTankPermissions.SettlingTankClient.Default, L("Permission:SettlingTankClient"),
                MultiTenancySides.Both, true);            
            // Each node gets its own checker, so children are disabled directly when the feature
            // is off rather than through the parent alone.
            settlingTankClientPermission.StateCheckers.Add(settlingTankSimpleStateChecker);
            // Children reuse the shared Permission:Create/Update/Delete display keys, while their
            // names stay unique, e.g. Ics.SettlingTank.SettlingTankClient.Create.
            var settlingTankClientCreatePermission = settlingTankClientPermission.AddChild(SettlingTankPermissions.SettlingTankClient.Create, L("Permission:Create"),
                MultiTenancySides.Both, true);
            settlingTankClientCreatePermission.StateCheckers.Add(settlingTankSimpleStateChecker);
            var settlingTankClientUpdatePermission = settlingTankClientPermission.AddChild(SettlingTankPermissions.SettlingTankClient.Update, L("Permission:Update"),
                MultiTenancySides.Both, true);
            settlingTankClientUpdatePermission.StateCheckers.Add(settlingTankSimpleStateChecker);
            var settlingTankClientDeletePermission = settlingTankClientPermission.AddChild(SettlingTankPermissions.SettlingTankClient.Delete, L("Permission:Delete"),
                MultiTenancySides.Both, true);
            settlingTankClientDeletePermission.StateCheckers.Add(settlingTankSimpleStateChecker);

            // 沉降数据（自动化数据）权限
            var settlingTankRecordPermission = group.AddPermission(SettlingTankPermissions.SettlingTankRecord.Default, L("Permission:SettlingTankRecord"),
                MultiTenancySides.Both, true);
            // Record access has no children, so viewing is its only level.
            settlingTankRecordPermission.StateCheckers.Add(settlingTankSimpleStateChecker);

            // 预警设置权限
            var settlingTankClientAlarmSettingPermission = group.AddPermission(SettlingTankPermissions.SettlingTankClientAlarmSetting.Default, L("Permission:SettlingTankClientAlarmSetting"),
                MultiTenancySides.Both, true);
            // Alarm-setting permissions follow the same parent-plus-three-children pattern as the
            // client permissions above.
            settlingTankClientAlarmSettingPermission.StateCheckers.Add(settlingTankSimpleStateChecker);
            var settlingTankClientAlarmSettingCreatePermission = settlingTankClientAlarmSettingPermission.AddChild(SettlingTankPermissions.SettlingTankClientAlarmSetting.Create,
                L("Permission:Create"), MultiTenancySides.Both, true);
            settlingTankClientAlarmSettingCreatePermission.StateCheckers.Add(settlingTankSimpleStateChecker);
            var settlingTankClientAlarmSettingUpdatePermission = settlingTankClientAlarmSettingPermission.AddChild(SettlingTankPermissions.SettlingTankClientAlarmSetting.Update,
                L("Permission:Update"), MultiTenancySides.Both, true);
            settlingTankClientAlarmSettingUpdatePermission.StateCheckers.Add(settlingTankSimpleStateChecker);
            var settlingTankClientAlarmSettingDeletePermission = settlingTankClientAlarmSettingPermission.AddChild(SettlingTankPermissions.SettlingTankClientAlarmSetting.Delete,                
               L("Permission:Delete"), MultiTenancySides.Both, true);
            settlingTankClientAlarmSettingDeletePermission.StateCheckers.Add(settlingTankSimpleStateChecker);

            // 预警数据权限
            var settlingTankAlertRecordPermission = group.AddPermission(SettlingTankPermissions.SettlingTankAlertRecord.Default, L("Permission:SettlingTankAlertRecord"),
                MultiTenancySides.Both, true);

        }

        /// <summary>
        /// Resolves display text by key from SettlingTankResource.
        /// </summary>
        private static LocalizableString L(string name)
        {
            return LocalizableString.Create<SettlingTankResource>(name);
        }
    }
}
