// Stand-in for ABP's LocalizableString: a text key in a resource, resolved through the served
// Microsoft.Extensions.Localization factory.
using System;
using Microsoft.Extensions.Localization;

namespace Volo.Abp.Localization;

public class LocalizableString(Type resourceType, string name)
{
    public Type ResourceType { get; } = resourceType;

    public string Name { get; } = name;

    public static LocalizableString Create<TResource>(string name)
    {
        return new LocalizableString(typeof(TResource), name);
    }

    public LocalizedString Localize(IStringLocalizerFactory stringLocalizerFactory)
    {
        return stringLocalizerFactory.Create(ResourceType)[Name];
    }
}
