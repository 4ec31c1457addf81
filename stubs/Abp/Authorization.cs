// Stand-in for the permission definitions of Volo.Abp.Authorization, which is not served here: when
// the application initializes, each permission definition provider that the loaded modules hold is
// run once into PermissionDefinitionManager, where its groups and permissions can be looked up.
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Volo.Abp.Authorization
{
    public class AbpAuthorizationModule : AbpModule
    {
        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            var manager = context.ServiceProvider.GetRequiredService<PermissionDefinitionManager>();
            foreach (var provider in context.ServiceProvider.GetServices<IPermissionDefinitionProvider>())
            {
                provider.Define(manager);
            }
        }
    }
}

namespace Volo.Abp.Authorization.Permissions
{
    public interface IPermissionDefinitionProvider
    {
        void Define(IPermissionDefinitionContext context);
    }

    public abstract class PermissionDefinitionProvider : IPermissionDefinitionProvider, ITransientDependency
    {
        public abstract void Define(IPermissionDefinitionContext context);
    }

    public interface IPermissionDefinitionContext
    {
        PermissionGroupDefinition AddGroup(string name, LocalizableString displayName);
    }

    public class PermissionDefinitionManager : IPermissionDefinitionContext, ISingletonDependency
    {
        public List<PermissionGroupDefinition> Groups { get; } = new();

        /// <summary>
        /// Unlike ABP, which throws when a group with the same name already exists, this stub adds
        /// a duplicate group without any check.
        /// </summary>
        public PermissionGroupDefinition AddGroup(string name, LocalizableString displayName)
        {
            var group = new PermissionGroupDefinition(name, displayName);
            Groups.Add(group);
            return group;
        }
    }

    public class PermissionDefinition(string name, LocalizableString displayName)
    {
        public string Name { get; } = name;

        public LocalizableString DisplayName { get; } = displayName;

        public List<PermissionDefinition> Children { get; } = new();

        /// <summary>
        /// Unlike ABP, where a child records the permission it was added to as its Parent, a child
        /// here keeps no link back to its parent.
        /// </summary>
        public PermissionDefinition AddChild(string name, LocalizableString displayName)
        {
            var child = new PermissionDefinition(name, displayName);
            Children.Add(child);
            return child;
        }
    }

    /// <summary>
    /// A group holds its permissions as a permission holds its children.
    /// </summary>
    public class PermissionGroupDefinition(string name, LocalizableString displayName) : PermissionDefinition(name, displayName)
    {
        public List<PermissionDefinition> Permissions => Children;

        public PermissionDefinition AddPermission(string name, LocalizableString displayName)
        {
            return AddChild(name, displayName);
        }
    }
}
