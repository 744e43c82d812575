/*
 * Generic delegate that takes one argument of type T and returns nothing.
 */
namespace Rebex
{
	internal delegate void JTA<T>(T arg1);
}
