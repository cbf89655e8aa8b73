/*
 * Builds permission names by appending segments to the group name, one nested class per resource,
 * so the definition provider and any other code share a single source of name strings.
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.SettlingTank.Permissions
{
    /// <summary>
    /// 沉降箱模块权限定义
    /// </summary>
    public class SettlingTankPermissions
    {
        /// <summary>
        /// Must match the name the definition provider passes to AddGroup and GetGroup; otherwise
        /// PostDefine would find no group.
        /// </summary>
        public const string GroupName = "Ics.SettlingTank";

        /// <summary>
        /// Recursion enters the nested classes, so the array holds GroupName plus every Default,
        /// Create, Update and Delete constant below.
        /// </summary>
        public static string[] GetAll()
        {
            return ReflectionHelper.GetPublicConstantsRecursively(typeof(SettlingTankPermissions));
        }

        /// <summary>
        /// 测试源相关权限
        /// </summary>
        public class SettlingTankClient
        {
            public const string Default = GroupName + ".SettlingTankClient";
            /// <summary>
            /// Each action name extends Default, e.g. "Ics.SettlingTank.SettlingTankClient.Update".
            /// </summary>
            public const string Update = Default + ".Update";
            public const string Create = Default + ".Create";
            public const string Delete = Default + ".Delete";
        }

        /// <summary>
        /// 沉降数据相关权限
        /// </summary>
        public class SettlingTankRecord
        {
            public const string Default = GroupName + ".SettlingTankRecord";
        }

        /// <summary>
        /// 校比设置相关权限
        /// </summary>
        public class SettlingTankClientVerificationSetting
        {
            /// <summary>
            /// Yields "Ics.SettlingTank.SettlingTankClientVerificationSetting", with the action
            /// names built from it the same way.
            /// </summary>
            public const string Default = GroupName + ".SettlingTankClientVerificationSetting";
            public const string Update = Default + ".Update";
            public const string Create = Default + ".Create";
            public const string Delete = Default + ".Delete";
        }

        /// <summary>
        /// 预警设置相关权限
        /// </summary>
        public class SettlingTankClientAlarmSetting
        {
            public const string Default = GroupName + ".SettlingTankClientAlarmSetting";
            public const string Update = Default + ".Update";
            public const string Create = Default + ".Create";
            public const string Delete = Default + ".Delete";
        }

        /// <summary>
        /// 预警数据相关权限
        /// </summary>
        public class SettlingTankAlertRecord
        {
            /// <summary>
            /// Only a view-level name exists for alert records, matching the single permission the
            /// provider defines.
            /// </summary>
            public const string Default = GroupName + ".SettlingTankAlertRecord";
        }
    }
}
