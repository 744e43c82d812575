/*
 * Exposes one read-only bool that reports whether the implementer is active.
 */
namespace huxpi;
internal interface IActiveState
{
bool IsActive { get; }
}
