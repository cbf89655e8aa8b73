// Stand-in for Volo.Abp.Features, which NuGet does not serve here: only the members that this
// project calls. The host's per-tenant feature value comes from the application's configuration,
// key "Features:<name>"; where it is not set, the feature's default value holds.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.Validation.StringValues;

namespace Volo.Abp.Features
{
    public class AbpFeaturesModule : AbpModule
    {
    }

    /// <summary>
    /// Every module's subclass is registered by conventional registration and run once, when
    /// FeatureDefinitionManager is first resolved.
    /// </summary>
    [ExposeServices(typeof(FeatureDefinitionProvider))]
    public abstract class FeatureDefinitionProvider : ITransientDependency
    {
        public abstract void Define(IFeatureDefinitionContext context);
    }

    public interface IFeatureDefinitionContext
    {
        FeatureGroupDefinition AddGroup(string name, LocalizableString displayName = null);
    }

    public class FeatureGroupDefinition
    {
        public string Name { get; }

        public LocalizableString DisplayName { get; }

        public List<FeatureDefinition> Features { get; } = new List<FeatureDefinition>();

        public FeatureGroupDefinition(string name, LocalizableString displayName)
        {
            Name = name;
            DisplayName = displayName;
        }

        public FeatureDefinition AddFeature(
            string name,
            string defaultValue = null,
            LocalizableString displayName = null,
            LocalizableString description = null,
            ToggleStringValueType valueType = null,
            bool isVisibleToClients = true)
        {
            var feature = new FeatureDefinition
            {
                Name = name,
                DefaultValue = defaultValue,
                DisplayName = displayName,
                Description = description,
                ValueType = valueType,
                IsVisibleToClients = isVisibleToClients
            };
            Features.Add(feature);
            return feature;
        }
    }

    public class FeatureDefinition
    {
        public string Name { get; set; }

        public string DefaultValue { get; set; }

        public LocalizableString DisplayName { get; set; }

        public LocalizableString Description { get; set; }

        public ToggleStringValueType ValueType { get; set; }

        public bool IsVisibleToClients { get; set; }
    }

    public interface IFeatureDefinitionManager
    {
        Task<FeatureDefinition> GetAsync(string name);

        Task<IReadOnlyList<FeatureGroupDefinition>> GetGroupsAsync();
    }

    public class FeatureDefinitionManager : IFeatureDefinitionManager, IFeatureDefinitionContext, ISingletonDependency
    {
        private readonly List<FeatureGroupDefinition> _groups = new List<FeatureGroupDefinition>();

        public FeatureDefinitionManager(IEnumerable<FeatureDefinitionProvider> providers)
        {
            foreach (var provider in providers)
            {
                provider.Define(this);
            }
        }

        /// <summary>
        /// A name that is already used is added as a second group here, whereas ABP throws
        /// AbpException for a duplicate feature group name.
        /// </summary>
        public FeatureGroupDefinition AddGroup(string name, LocalizableString displayName = null)
        {
            var group = new FeatureGroupDefinition(name, displayName);
            _groups.Add(group);
            return group;
        }

        public Task<FeatureDefinition> GetAsync(string name)
        {
            return Task.FromResult(_groups.SelectMany(group => group.Features).FirstOrDefault(feature => feature.Name == name)
                ?? throw new AbpException("Undefined feature: " + name));
        }

        public Task<IReadOnlyList<FeatureGroupDefinition>> GetGroupsAsync()
        {
            return Task.FromResult<IReadOnlyList<FeatureGroupDefinition>>(_groups);
        }
    }

    public interface IFeatureChecker
    {
        Task<bool> IsEnabledAsync(string name);
    }

    public class FeatureChecker : IFeatureChecker, ITransientDependency
    {
        private readonly IFeatureDefinitionManager _featureDefinitionManager;
        private readonly IConfiguration _configuration;

        public FeatureChecker(IFeatureDefinitionManager featureDefinitionManager, IConfiguration configuration)
        {
            _featureDefinitionManager = featureDefinitionManager;
            _configuration = configuration;
        }

        /// <summary>
        /// On when the value is "true" in any letter case.
        /// </summary>
        public async Task<bool> IsEnabledAsync(string name)
        {
            var feature = await _featureDefinitionManager.GetAsync(name);
            // A value that is not a boolean, such as "1", gives false here, whereas ABP's feature
            // checker throws AbpException for it.
            return bool.TryParse(_configuration["Features:" + name] ?? feature.DefaultValue, out var enabled) && enabled;
        }
    }
}
