/*
 * Generic delegate mapping one input value to a result.
 */
using xaaom;

namespace xaaom
{
	internal delegate TResult Projection<TInput, TResult>(TInput value);
}
