/*
 * Declares a callback delegate that takes no arguments and returns nothing.
 */
namespace Rebex
{
	internal delegate void Callback();
}
