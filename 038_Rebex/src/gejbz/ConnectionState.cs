/*
 * Four connection states; Idle is zero, so a fresh field reads Idle.
 */
namespace gejbz
{
    internal enum ConnectionState
    {
        Idle = 0,
        Connecting = 1,
        Connected = 2,
        Closed = 3,
    }
}
