/*
 * Declares a generic delegate that maps one input value to one result.
 */
namespace kfikn
{
	internal delegate TResult Selector<TInput, TResult>( TInput input );
}
