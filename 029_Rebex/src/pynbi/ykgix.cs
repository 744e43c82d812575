using System.Net;
using System.Net.Sockets;
using Rebex;
using Rebex.Net;

namespace pynbi
{
    /// <summary>
    /// Method that does proxy authentication.
    /// </summary>
    /// <remarks>
    /// The delegate is called when a proxy server requests user authentication (such as a SOCKS4 proxy),
    /// but does not define the credentials to be used. If the authentication fails, the method should return
    /// <b>null</b>. Such failed authentication will probably either result in exception from a connect
    /// method, or the proxy connection will not be usable for any subsequent operations.
    /// </remarks>
    /// <seealso cref="Rebex.Net.ProxySettings"/>
    internal delegate vzrcg<ydsvi> ProxyAuthenticationCallback(
        EndPoint targetEndPoint);
}
