/*
 * How a connection ends: not at all, gracefully, or by abort.
 */
namespace cybas;

internal enum ShutdownMode
{
    None = 0,
    Graceful = 1,
    Abort = 2,
}
