/*
 * Turns a permission on or off according to a named feature. For each permission it checks, it
 * resolves IFeatureChecker from the context's service provider and returns whether that feature is
 * enabled. GetRequiredService throws if none is registered.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Features;
using Volo.Abp.SimpleStateChecking;

namespace Zalvotia.Ics.Helmet.Permissions
{
    public class SettlingTankSimpleStateChecker : ISimpleStateChecker<PermissionDefinition>
    {
        private readonly string _featureName;

        public SettlingTankSimpleStateChecker(string featureName)
        {
            _featureName = featureName;
        }

        public async Task<bool> IsEnabledAsync(
            SimpleStateCheckerContext<PermissionDefinition> context)
        {
            return await context.ServiceProvider.GetRequiredService<IFeatureChecker>().IsEnabledAsync(_featureName);
        }
    }
}
