/*
 * Int shutdown styles: None 0, Graceful 1, Abort 2.
 */
namespace tomjb;

internal enum ShutdownMode : int
{
    None = 0,
    Graceful = 1,
    Abort = 2
}
