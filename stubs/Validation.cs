// Stand-in for Volo.Abp.Validation, which NuGet does not serve here.
namespace Volo.Abp.Validation.StringValues
{
    /// <summary>
    /// Marks a value as an on/off toggle: "true" or "false", as IFeatureChecker reads it.
    /// </summary>
    public class ToggleStringValueType
    {
    }
}
