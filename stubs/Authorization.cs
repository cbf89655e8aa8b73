// Stand-in for Volo.Abp.Authorization, which NuGet does not serve here: only the members that this
// project calls. The host's identity and grants are a plain stand-in too: the caller holds every
// defined, enabled permission whose state checkers all pass.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.MultiTenancy;
using Volo.Abp.SimpleStateChecking;

namespace Volo.Abp.Authorization
{
    public class AbpAuthorizationModule : AbpModule
    {
    }

    public class AbpAuthorizationException : AbpException
    {
        public AbpAuthorizationException(string message)
            : base(message)
        {
        }
    }
}

namespace Volo.Abp.Authorization.Permissions
{
    /// <summary>
    /// Every module's subclass is registered by conventional registration. When
    /// PermissionDefinitionManager is first resolved, each one's Define runs, then each one's PostDefine.
    /// </summary>
    [ExposeServices(typeof(PermissionDefinitionProvider))]
    public abstract class PermissionDefinitionProvider : ITransientDependency
    {
        public abstract void Define(IPermissionDefinitionContext context);

        public virtual void PostDefine(IPermissionDefinitionContext context)
        {
        }
    }

    public interface IPermissionDefinitionContext
    {
        PermissionGroupDefinition AddGroup(string name, LocalizableString displayName = null);

        PermissionGroupDefinition GetGroup(string name);
    }

    public class PermissionGroupDefinition
    {
        public string Name { get; }

        public LocalizableString DisplayName { get; }

        public List<PermissionDefinition> Permissions { get; } = new List<PermissionDefinition>();

        public PermissionGroupDefinition(string name, LocalizableString displayName)
        {
            Name = name;
            DisplayName = displayName;
        }

        public PermissionDefinition AddPermission(string name, LocalizableString displayName = null,
            MultiTenancySides multiTenancySide = MultiTenancySides.Both, bool isEnabled = true)
        {
            var permission = new PermissionDefinition(name, displayName, multiTenancySide, isEnabled);
            Permissions.Add(permission);
            return permission;
        }

        public List<PermissionDefinition> GetPermissionsWithChildren()
        {
            return WithChildren(Permissions).ToList();
        }

        private static IEnumerable<PermissionDefinition> WithChildren(IEnumerable<PermissionDefinition> permissions)
        {
            return permissions.SelectMany(permission => WithChildren(permission.Children).Prepend(permission));
        }
    }

    public class PermissionDefinition : IHasSimpleStateCheckers<PermissionDefinition>
    {
        public string Name { get; }

        public LocalizableString DisplayName { get; }

        public MultiTenancySides MultiTenancySide { get; }

        public bool IsEnabled { get; }

        public List<PermissionDefinition> Children { get; } = new List<PermissionDefinition>();

        public List<ISimpleStateChecker<PermissionDefinition>> StateCheckers { get; } = new List<ISimpleStateChecker<PermissionDefinition>>();

        public PermissionDefinition(string name, LocalizableString displayName, MultiTenancySides multiTenancySide, bool isEnabled)
        {
            Name = name;
            DisplayName = displayName;
            MultiTenancySide = multiTenancySide;
            IsEnabled = isEnabled;
        }

        public PermissionDefinition AddChild(string name, LocalizableString displayName = null,
            MultiTenancySides multiTenancySide = MultiTenancySides.Both, bool isEnabled = true)
        {
            var child = new PermissionDefinition(name, displayName, multiTenancySide, isEnabled);
            Children.Add(child);
            return child;
        }
    }

    public interface IPermissionDefinitionManager
    {
        Task<PermissionDefinition> GetOrNullAsync(string name);

        Task<IReadOnlyList<PermissionGroupDefinition>> GetGroupsAsync();
    }

    public class PermissionDefinitionManager : IPermissionDefinitionManager, IPermissionDefinitionContext, ISingletonDependency
    {
        private readonly List<PermissionGroupDefinition> _groups = new List<PermissionGroupDefinition>();

        public PermissionDefinitionManager(IEnumerable<PermissionDefinitionProvider> providers)
        {
            var providerList = providers.ToList();
            foreach (var provider in providerList)
            {
                provider.Define(this);
            }
            foreach (var provider in providerList)
            {
                provider.PostDefine(this);
            }
        }

        /// <summary>
        /// A name that is already used is added as a second group here, whereas ABP throws
        /// AbpException for a duplicate permission group name.
        /// </summary>
        public PermissionGroupDefinition AddGroup(string name, LocalizableString displayName = null)
        {
            var group = new PermissionGroupDefinition(name, displayName);
            _groups.Add(group);
            return group;
        }

        public PermissionGroupDefinition GetGroup(string name)
        {
            return _groups.FirstOrDefault(group => group.Name == name)
                ?? throw new AbpException("Undefined permission group: " + name);
        }

        public Task<PermissionDefinition> GetOrNullAsync(string name)
        {
            // For a repeated permission name the first match wins here, whereas ABP rejects
            // duplicate permission names with an AbpException.
            return Task.FromResult(_groups.SelectMany(group => group.GetPermissionsWithChildren()).FirstOrDefault(permission => permission.Name == name));
        }

        public Task<IReadOnlyList<PermissionGroupDefinition>> GetGroupsAsync()
        {
            return Task.FromResult<IReadOnlyList<PermissionGroupDefinition>>(_groups);
        }
    }

    public interface IPermissionChecker
    {
        Task<bool> IsGrantedAsync(string name);
    }

    public class PermissionChecker : IPermissionChecker, ITransientDependency
    {
        private readonly IPermissionDefinitionManager _permissionDefinitionManager;
        private readonly ISimpleStateCheckerManager<PermissionDefinition> _stateCheckerManager;

        public PermissionChecker(IPermissionDefinitionManager permissionDefinitionManager,
            ISimpleStateCheckerManager<PermissionDefinition> stateCheckerManager)
        {
            _permissionDefinitionManager = permissionDefinitionManager;
            _stateCheckerManager = stateCheckerManager;
        }

        public async Task<bool> IsGrantedAsync(string name)
        {
            var permission = await _permissionDefinitionManager.GetOrNullAsync(name);
            // MultiTenancySide is ignored here, whereas ABP also refuses a permission whose side
            // does not include the current tenant's side.
            return permission != null && permission.IsEnabled && await _stateCheckerManager.IsEnabledAsync(permission);
        }
    }
}
