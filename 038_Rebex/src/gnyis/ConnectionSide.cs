/*
 * Identifies the side a connection is acting as: client or server.
 */
namespace gnyis
{
    internal enum ConnectionSide
    {
        Client = 1,

        Server = 2,
    }
}
