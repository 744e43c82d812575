/*
 * Declares a component whose current state can be queried and may be null.
 */
#nullable enable

namespace DorviFen;

public interface IComponent
{
    ComponentState? GetState();
}
