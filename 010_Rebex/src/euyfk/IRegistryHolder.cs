/*
 * Holds a current IImmutableRegistry that can be cleared, replaced, merged into, updated through a
 * function, read, or snapshotted as a qxyjc.
 */
#nullable disable

namespace euyfk;

internal interface IRegistryHolder
{
    void Clear();

    void Replace(IImmutableRegistry registry);

    void Merge(IImmutableRegistry registry);

    IImmutableRegistry GetCurrent();

    void Update(System.Func<IImmutableRegistry, IImmutableRegistry> update);

    qxyjc CreateSnapshot();
}
