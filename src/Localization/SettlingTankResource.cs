namespace Zalvotia.Ics.SettlingTank.Localization
{
    /// <summary>
    /// 沉降箱模块本地化资源; its texts are in SettlingTankResource.resx beside this file.
    /// </summary>
    public class SettlingTankResource
    {
    }
}
