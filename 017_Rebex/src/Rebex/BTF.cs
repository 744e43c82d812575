/*
 * Declares a callback delegate that takes two arguments of any types and returns nothing.
 */
namespace Rebex
{
	internal delegate void Callback<T1, T2>(T1 arg1, T2 arg2);
}
