/*
 * Holds the feature name strings; EnableModule becomes "Ics.SettlingTank.EnableModule".
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.SettlingTank.Features
{
    public class SettlingTankFeatures
    {
        public const string GroupName = "Ics.SettlingTank";

        /// <summary>
        /// 启用沉降箱模块
        /// </summary>
        public const string EnableModule = GroupName + ".EnableModule";

        /// <summary>
        /// The result includes GroupName itself, not only feature names.
        /// </summary>
        public static string[] GetAll()
        {
            return ReflectionHelper.GetPublicConstantsRecursively(typeof(SettlingTankFeatures));
        }
    }
}
