/*
 * Declares a callback delegate that takes one argument of any type and returns nothing.
 */
namespace Rebex
{
	internal delegate void Callback<T1>(T1 arg1);
}
