/*
 * Generic delegate that takes two typed arguments and returns nothing.
 */
namespace Rebex
{
	internal delegate void UTA<T1, T2>(T1 arg1, T2 arg2);
}
