/*
 * Generic delegate mapping one TInput to one TResult.
 */
namespace rpolm
{
	internal delegate TResult Transformer<TInput, TResult>(TInput input);
}
