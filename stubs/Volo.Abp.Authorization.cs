// Stand-in for Volo.Abp.Authorization and MultiTenancySides: permission definitions, no checks.
using System;
using System.Collections.Generic;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.MultiTenancy;

namespace Volo.Abp.Authorization
{
    /// <summary>
    /// This stub's module is empty, unlike ABP's authorization module, which registers the
    /// permission checking and authorization services.
    /// </summary>
    public class AbpAuthorizationModule : AbpModule
    {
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
        PermissionDefinition AddGroup(string name, LocalizableString displayName);
    }

    public class PermissionDefinition(string name, LocalizableString displayName, MultiTenancySides multiTenancySide)
    {
        public string Name { get; } = name;
        public LocalizableString DisplayName { get; } = displayName;
        public MultiTenancySides MultiTenancySide { get; } = multiTenancySide;
        public List<PermissionDefinition> Children { get; } = [];

        public PermissionDefinition AddPermission(string name, LocalizableString displayName, MultiTenancySides multiTenancySide) =>
            AddChild(name, displayName, multiTenancySide);

        public PermissionDefinition AddChild(string name, LocalizableString displayName, MultiTenancySides multiTenancySide)
        {
            var child = new PermissionDefinition(name, displayName, multiTenancySide);
            Children.Add(child);
            return child;
        }
    }

    public class PermissionDefinitionManager(IEnumerable<IPermissionDefinitionProvider> providers) : IPermissionDefinitionContext, ISingletonDependency
    {
        private List<PermissionDefinition>? _groups;

        public PermissionDefinition AddGroup(string name, LocalizableString displayName)
        {
            var group = new PermissionDefinition(name, displayName, MultiTenancySides.Both);
            // This stub accepts duplicate group names, whereas ABP throws for a group name that
            // was already added.
            _groups!.Add(group);
            return group;
        }

        public IReadOnlyList<PermissionDefinition> GetGroups()
        {
            if (_groups == null)
            {
                _groups = [];
                foreach (var provider in providers)
                {
                    provider.Define(this);
                }
            }
            return _groups;
        }
    }
}

namespace Volo.Abp.MultiTenancy
{
    [Flags]
    public enum MultiTenancySides
    {
        Tenant = 1,
        Host = 2,
        Both = Tenant | Host
    }
}
