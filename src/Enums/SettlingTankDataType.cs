namespace Zalvotia.Ics.SettlingTank.Enums
{
    /// <summary>
    /// 数据类型
    /// </summary>
    public enum SettlingTankDataType
    {
        /// <summary>
        /// 溶解氧
        /// </summary>
        DO,

        /// <summary>
        /// ph值
        /// </summary>
        PH,

        /// <summary>
        /// 水质
        /// </summary>
        WQ
    }
}
