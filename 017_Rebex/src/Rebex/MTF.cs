/*
 * Declares a delegate that takes no arguments and returns a TResult value.
 */
namespace Rebex
{
	internal delegate TResult Function<TResult>();
}
