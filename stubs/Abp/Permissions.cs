// Stand-in for ABP's permission definitions (Volo.Abp.Authorization): the host's part of running
// every permission definition provider of the loaded modules and answering which permissions exist.
using System.Collections.Generic;
using System.Linq;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.MultiTenancy;
using Volo.Abp.SimpleStateChecking;

namespace Volo.Abp.Authorization.Permissions;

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
    PermissionGroupDefinition AddGroup(string name, LocalizableString? displayName = null);
}

public class PermissionGroupDefinition(string name, LocalizableString? displayName)
{
    public string Name { get; } = name;

    public LocalizableString? DisplayName { get; } = displayName;

    public List<PermissionDefinition> Permissions { get; } = new();

    public PermissionDefinition AddPermission(string name, LocalizableString? displayName = null, MultiTenancySides multiTenancySide = MultiTenancySides.Both)
    {
        var permission = new PermissionDefinition(name, displayName, multiTenancySide);
        Permissions.Add(permission);
        return permission;
    }

    /// <summary>
    /// The group's permissions with their children, parents first.
    /// </summary>
    public IEnumerable<PermissionDefinition> GetPermissionsWithChildren()
    {
        // This goes down only one level, to direct children. ABP's group walks the children
        // recursively, so grandchildren of a permission are left out here and GetOrNull cannot
        // find them.
        return Permissions.SelectMany(p => p.Children.Prepend(p));
    }
}

public class PermissionDefinition(string name, LocalizableString? displayName, MultiTenancySides multiTenancySide)
    : IHasSimpleStateCheckers<PermissionDefinition>
{
    public string Name { get; } = name;

    public LocalizableString? DisplayName { get; } = displayName;

    public MultiTenancySides MultiTenancySide { get; } = multiTenancySide;

    public PermissionDefinition? Parent { get; private set; }

    public List<PermissionDefinition> Children { get; } = new();

    public List<ISimpleStateChecker<PermissionDefinition>> StateCheckers { get; } = new();

    public PermissionDefinition AddChild(string name, LocalizableString? displayName = null, MultiTenancySides multiTenancySide = MultiTenancySides.Both)
    {
        var child = new PermissionDefinition(name, displayName, multiTenancySide) { Parent = this };
        Children.Add(child);
        return child;
    }
}

/// <summary>
/// Runs every permission definition provider once and keeps the groups they define.
/// </summary>
public class PermissionDefinitionManager : IPermissionDefinitionContext, ISingletonDependency
{
    private readonly List<PermissionGroupDefinition> _groups = new();

    public PermissionDefinitionManager(IEnumerable<IPermissionDefinitionProvider> providers)
    {
        foreach (var provider in providers)
        {
            provider.Define(this);
        }
    }

    public IReadOnlyList<PermissionGroupDefinition> Groups => _groups;

    /// <summary>
    /// ABP throws for a group name that is already defined, while this stub keeps both groups.
    /// </summary>
    public PermissionGroupDefinition AddGroup(string name, LocalizableString? displayName = null)
    {
        var group = new PermissionGroupDefinition(name, displayName);
        _groups.Add(group);
        return group;
    }

    public PermissionDefinition? GetOrNull(string name)
    {
        return _groups.SelectMany(g => g.GetPermissionsWithChildren()).FirstOrDefault(p => p.Name == name);
    }
}
