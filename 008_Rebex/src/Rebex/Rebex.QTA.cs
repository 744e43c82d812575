/*
 * Delegate that takes no arguments and returns nothing.
 */
namespace Rebex
{
	internal delegate void QTA();
}
