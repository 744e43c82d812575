/*
 * Declares a factory that builds a component from a source, with options that may be null.
 */
#nullable enable

namespace DorviFen;

public interface IComponentFactory
{
    IComponent Create(ComponentSource source, ComponentOptions? options);
}
