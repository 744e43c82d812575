/*
 * Generic delegate that maps one TInput value to a TOutput result.
 */
namespace snsrg
{
internal delegate TOutput Transform<TInput, TOutput>(TInput input);
}
