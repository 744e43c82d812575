/*
 * Tracks closing progress from Open, the default, through Closing to Closed.
 */
namespace tvxml
{
    internal enum CloseState
    {
        Open = 0,
        Closing = 1,
        Closed = 2,
    }
}
