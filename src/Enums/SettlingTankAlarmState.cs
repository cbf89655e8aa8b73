namespace Zalvotia.Ics.SettlingTank.Enums
{
    /// <summary>
    /// 报警状态
    /// </summary>
    public enum SettlingTankAlarmState
    {
        /// <summary>
        /// 正常
        /// </summary>
        Normal,

        /// <summary>
        /// 低于下限
        /// </summary>
        Low,

        /// <summary>
        /// 高于上限
        /// </summary>
        High
    }
}
