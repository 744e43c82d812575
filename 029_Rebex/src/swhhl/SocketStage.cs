/*
 * Names the stages of a socket's life: unknown, connecting, connected, sending, receiving and
 * closed.
 */
using System.Security.Cryptography.X509Certificates;

namespace swhhl
{
    #region enum SocketStage

    internal enum SocketStage
    {
        Unknown,
        Connecting,
        Connected,
        Sending,
        Receiving,
        Closed,

    }
    #endregion
}
