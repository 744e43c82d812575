/*
 * Three completion modes, None being the zero default.
 */
namespace gejbz
{
    internal enum CompletionMode
    {
        None = 0,
        Synchronous = 1,
        Asynchronous = 2,
    }
}
