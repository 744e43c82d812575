/*
 * Describes a registry of wpgrc entries that can be looked up by name, by znfpw node or by ddedo
 * path. Each lookup has an OrDefault variant that takes a fallback value. With, Without, Merge and
 * Transform each return an IImmutableRegistry, so callers should keep the returned registry.
 */
#nullable disable

namespace euyfk;

internal interface IImmutableRegistry
{
    bool IsEmpty { get; }

    wpgrc GetByName(string name);

    wpgrc GetByNameOrDefault(string name, wpgrc defaultValue);

    wpgrc GetByNode(znfpw node);

    wpgrc GetByNodeOrDefault(znfpw node, wpgrc defaultValue);

    wpgrc GetByPath(ddedo path);

    wpgrc GetByPathOrDefault(ddedo path, wpgrc defaultValue);

    System.Collections.Generic.IEnumerable<string> GetNames();

    System.Collections.Generic.IEnumerable<wpgrc> GetEntries();

    IImmutableRegistry With(string name, wpgrc entry);

    IImmutableRegistry Without(string name);

    IImmutableRegistry Merge(IImmutableRegistry other);

    IImmutableRegistry Transform(System.Func<IImmutableRegistry, IImmutableRegistry> transform);
}
