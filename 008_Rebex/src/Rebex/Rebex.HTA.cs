/*
 * Generic delegate that takes no arguments and returns a T.
 */
namespace Rebex
{
	internal delegate T HTA<T>();
}
