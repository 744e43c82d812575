/*
 * Declares a generic delegate that converts one input value into a result.
 */
namespace pwpwv
{
    internal delegate TResult Transform<TInput, TResult>(TInput input);
}
