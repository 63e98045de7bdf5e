// Stand-in for ABP's features (Volo.Abp.Features): the host's part of running every feature
// definition provider of the loaded modules, and a feature checker that answers from configuration
// "Features:<name>", else the feature's default value. Feature management is not rebuilt.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Validation.StringValues;

namespace Volo.Abp.Features;

public interface IFeatureDefinitionProvider
{
    void Define(IFeatureDefinitionContext context);
}

public abstract class FeatureDefinitionProvider : IFeatureDefinitionProvider, ITransientDependency
{
    public abstract void Define(IFeatureDefinitionContext context);
}

public interface IFeatureDefinitionContext
{
    FeatureGroupDefinition AddGroup(string name, LocalizableString? displayName = null);
}

public class FeatureGroupDefinition(string name, LocalizableString? displayName)
{
    public string Name { get; } = name;

    public LocalizableString? DisplayName { get; } = displayName;

    public List<FeatureDefinition> Features { get; } = new();

    public FeatureDefinition AddFeature(string name, string? defaultValue = null, LocalizableString? displayName = null,
        LocalizableString? description = null, ToggleStringValueType? valueType = null)
    {
        var feature = new FeatureDefinition(name, defaultValue, displayName, description, valueType);
        Features.Add(feature);
        return feature;
    }
}

public record FeatureDefinition(string Name, string? DefaultValue, LocalizableString? DisplayName,
    LocalizableString? Description, ToggleStringValueType? ValueType);

/// <summary>
/// Runs every feature definition provider once and keeps the groups they define.
/// </summary>
public class FeatureDefinitionManager : IFeatureDefinitionContext, ISingletonDependency
{
    private readonly List<FeatureGroupDefinition> _groups = new();

    public FeatureDefinitionManager(IEnumerable<IFeatureDefinitionProvider> providers)
    {
        foreach (var provider in providers)
        {
            provider.Define(this);
        }
    }

    public IReadOnlyList<FeatureGroupDefinition> Groups => _groups;

    /// <summary>
    /// ABP's own definition context throws when a group name is already defined, but this stub adds
    /// a second group under the same name.
    /// </summary>
    public FeatureGroupDefinition AddGroup(string name, LocalizableString? displayName = null)
    {
        var group = new FeatureGroupDefinition(name, displayName);
        _groups.Add(group);
        return group;
    }

    public FeatureDefinition Get(string name)
    {
        return _groups.SelectMany(g => g.Features).FirstOrDefault(f => f.Name == name)
               ?? throw new AbpException("Undefined feature: " + name);
    }
}

public interface IFeatureChecker
{
    Task<bool> IsEnabledAsync(string name);
}

public class FeatureChecker(IConfiguration configuration, FeatureDefinitionManager featureDefinitionManager)
    : IFeatureChecker, ITransientDependency
{
    public Task<bool> IsEnabledAsync(string name)
    {
        var value = configuration["Features:" + name] ?? featureDefinitionManager.Get(name).DefaultValue;
        // A value that is set but is not a boolean gives false here, where ABP's feature checker
        // throws.
        return Task.FromResult(bool.TryParse(value, out var enabled) && enabled);
    }
}
