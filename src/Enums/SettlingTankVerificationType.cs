namespace Zalvotia.Ics.SettlingTank.Enums
{
    /// <summary>
    /// 校比类型
    /// </summary>
    public enum SettlingTankVerificationType
    {
        /// <summary>
        /// 未校比
        /// </summary>
        None,

        /// <summary>
        /// 手动校比
        /// </summary>
        Manual,

        /// <summary>
        /// 自动校比
        /// </summary>
        Auto
    }
}
