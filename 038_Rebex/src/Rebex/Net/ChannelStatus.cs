/*
 * Gives channel states fixed int values that are not contiguous, so an unlisted int cast to this
 * enum has no name.
 */
namespace Rebex.Net;

internal enum ChannelStatus : int
{
    None = 0,
    Open = 1,
    Closing = 3,
    Closed = 4,
    Failed = 5,
    Aborted = 6,
    Disposed = 15,
}
