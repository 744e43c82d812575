/*
 * Generic delegate that maps one argument to a result.
 */
namespace gejbz
{
    internal delegate TResult Mapper<T, TResult>(T arg);
}
