namespace Zalvotia.Ics.SettlingTank.Enums
{
    /// <summary>
    /// 校比设置状态(是否校比中)
    /// </summary>
    public enum SettlingTankVerificationSettingState
    {
        /// <summary>
        /// 未校比
        /// </summary>
        NotVerifying,

        /// <summary>
        /// 校比中
        /// </summary>
        Verifying
    }
}
