/*
 * Generic one-argument function delegate that turns a TInput into a TOutput.
 */
namespace ccwsx
{
	internal delegate TOutput Mapping<TInput, TOutput>(TInput input);
}
