/*
 * Delegate that maps one T0 argument to a T1 result.
 */
namespace fenronix
{
	internal delegate T1 Function<T0, T1>(T0 ta1);
}
