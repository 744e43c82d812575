/*
 * Delegate that converts one input value into an output value.
 */
namespace gnyis
{
    internal delegate TOutput Mapper<TInput, TOutput>(TInput input);
}
