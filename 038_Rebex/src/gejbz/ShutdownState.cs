/*
 * Open, closing and closed stages, with Open as the zero default.
 */
namespace gejbz
{
    internal enum ShutdownState
    {
        Open = 0,
        Closing = 1,
        Closed = 2,
    }
}
