/*
 * Exposes two read-only properties wrapping an ISocket and a System.Net.Sockets.Socket in woizl.
 */
namespace xrrxl {
    using System.Net.Sockets;
    using Rebex.Net;

    internal interface nhusi {
        woizl<ISocket> arfaa {
            get;
        }
        woizl<Socket> gjsjb {
            get;
        }
    }
}
