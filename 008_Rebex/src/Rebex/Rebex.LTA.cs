/*
 * Generic delegate that takes three typed arguments and returns nothing.
 */
namespace Rebex
{
	internal delegate void LTA<T1, T2, T3>(T1 arg1, T2 arg2, T3 arg3);
}
