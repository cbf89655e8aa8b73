/*
 * Registers a feature group and one on/off feature inside it, off by default. The permission
 * provider hands that feature's name to SettlingTankSimpleStateChecker, so the switch set here
 * decides whether the module's permissions are active.
 */
using Zalvotia.Ics.SettlingTank.Localization;
using Volo.Abp.Features;
using Volo.Abp.Localization;
using Volo.Abp.Validation.StringValues;

namespace Zalvotia.Ics.SettlingTank.Features
{
    public class SettlingTankFeatureDefinitionProvider : FeatureDefinitionProvider
    {
        public override void Define(IFeatureDefinitionContext context)
        {
            var group = context.AddGroup(SettlingTankFeatures.GroupName, L("SettlingTank"));

            // false.ToString() stores the default as the string "False", the form the toggle value
            // type reads; isVisibleToClients lets client apps read the flag.
            group.AddFeature(SettlingTankFeatures.EnableModule,
                defaultValue: false.ToString(),
                displayName: L("Feature:EnableModule"),
                description: L("Feature:EnableModuleDescription"),
                valueType: new ToggleStringValueType(),
                isVisibleToClients: true);
        }

        /// <summary>
        /// Every display name and description here resolves by key against SettlingTankResource.
        /// </summary>
        private static LocalizableString L(string name)
        {
            return LocalizableString.Create<SettlingTankResource>(name);
        }
    }
}
