/*
 * Delegate that takes no arguments and returns a T0.
 */
namespace fenronix
{
	internal delegate T0 Function<T0>();
}
