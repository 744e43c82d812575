/*
 * Exposes two nykrg properties, one over the Rebex ISocket and one over System.Net.Sockets.Socket.
 */
using System.Net.Sockets;

namespace cyveno
{
    internal interface yipdk
    {
        #region Dependencies

        nykrg<Rebex.Net.ISocket> gfvgh { get; }
        nykrg<Socket> njiar { get; }

        #endregion
    }
}
