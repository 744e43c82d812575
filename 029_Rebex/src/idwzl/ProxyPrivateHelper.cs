/*
 * Gathers static helpers for network sessions: giving a socket factory a log writer, reading
 * connection state, resolving and describing endpoints, classifying exceptions as lost-connection
 * or timeout, and upgrading a socket to TLS. UpgradeToTls first calls CreateCustomSecureSocket,
 * which acts only when the settings carry a stream factory, and otherwise builds and negotiates a
 * TlsSocket. ResolveHost orders lookup results through the private SortAddresses. A bearer-string
 * builder and a module description factory sit alongside.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace idwzl
{
    /// <summary>
    /// Helper functions to simplify repeated tasks.
    /// </summary>
    internal static class NetworkHelper
    {
        /// <summary>
        /// A null factory yields a new Proxy, and an existing Proxy is cloned and the clone gets
        /// the writer. Any other factory is returned as is, without the writer.
        /// </summary>
        public static Rebex.Net.ISocketFactory PrepareSocketFactory(Rebex.Net.ISocketFactory factory, Rebex.ILogWriter logWriter)
        {
            if (factory == null)
            {
                var proxy = new Rebex.Net.Proxy();
                proxy.LogWriter = logWriter;
                return proxy;
            }

            var existing = factory as Rebex.Net.Proxy;

            if (existing != null)
            {
                var clone = existing.Clone();
                clone.LogWriter = logWriter;
                return clone;
            }

            return factory;
        }

        public static Rebex.Net.SocketState GetConnectionState(Rebex.Net.ISocket socket)
        {
            // Sockets implementing ISocketExt report their own state. For the rest only Connected
            // is read, so only NotConnected or Connected can come back.
            var socketExt = socket as Rebex.Net.ISocketExt;
            if (socketExt != null) return socketExt.GetConnectionState();

            if (!socket.Connected)
                return Rebex.Net.SocketState.NotConnected;

            return Rebex.Net.SocketState.Connected;
        }

        public static System.Net.IPAddress GetAddress(System.Net.EndPoint endPoint)
        {
            var ipEndPoint = endPoint as System.Net.IPEndPoint;
            if (ipEndPoint == null)
            {
                return null;
            }

            return ipEndPoint.Address;
        }

        /// <summary>
        /// Two passes put IPv4 before IPv6 and keep the resolver's order within each family. Other
        /// families are dropped, so the list can be empty.
        /// </summary>
        private static IList<System.Net.IPAddress> SortAddresses(System.Net.IPHostEntry hostEntry)
        {
            var list = new List<System.Net.IPAddress>();

            for (var i = 0; i < hostEntry.AddressList.Length; i++)
            {
                var address = hostEntry.AddressList[i];
                if (address.AddressFamily == AddressFamily.InterNetwork)
                    list.Add(address);
            }

            for (var i = 0; i < hostEntry.AddressList.Length; i++)
            {
                var address = hostEntry.AddressList[i];
                if (address.AddressFamily == AddressFamily.InterNetworkV6)
                    list.Add(address);
            }

            return list;
        }

        public static IList<System.Net.IPAddress> ResolveHost(string hostName, int port)
        {
            // When this call yields an endpoint, its address alone is returned and no host lookup
            // is made.
            var endPoint = aiayt.xtxua(hostName, port);
            if (endPoint != null)
            {
                return new System.Net.IPAddress[1] { endPoint.Address };
            }

            try
            {
                var hostEntriesResult = aiayt.qeicz(hostName);
                var addresses = SortAddresses(hostEntriesResult);
                if (addresses.Count == 0)
                {
                    // An empty list is treated as host not found. The catch below wraps this and
                    // any lookup error in a ProxySocketException with NameResolutionFailure
                    // status, keeping the original as inner exception.
                    throw new SocketException((int)SocketError.HostNotFound);
                }

                return addresses;
            }
            catch (Exception error)
            {
                throw new Rebex.Net.ProxySocketException("Unable to resolve host name: " + error.Message, Rebex.Net.ProxySocketExceptionStatus.NameResolutionFailure, error);
            }
        }

        public static string GetHostName(System.Net.EndPoint endPoint)
        {
            // IP endpoints give the address text, or null if Address is null. A DnsEndPoint gives
            // its Host, and any other type gives null.
            var ipEndPoint = endPoint as System.Net.IPEndPoint;
            if (ipEndPoint != null)
            {
                return ipEndPoint.Address?.ToString();
            }

            var dnsEndPoint = endPoint as Rebex.Net.DnsEndPoint;
            if (dnsEndPoint == null)
            {
                return null;
            }

            return dnsEndPoint.Host;
        }

        public static bool IsConnectionLost(Exception error)
        {
            var socketException = error as SocketException;
            // Non-socket exceptions map to code 0, which matches none of the codes, so the result
            // is false. Unlike IsTimeout, inner exceptions are not examined.
            var code = socketException == null ? 0 : aiayt.lxxcn(socketException);
            return code == (int)SocketError.ConnectionReset || code == (int)SocketError.ConnectionAborted || code == 10038;
        }

        public static bool IsTimeout(Exception error)
        {
            // Walks the InnerException chain, so a timeout wrapped at any depth counts. The walk
            // stops at the first match.
            for (var current = error; current != null; current = current.InnerException)
            {
                if (current is TimeoutException)
                {
                    return true;
                }

                var sessionException = current as Rebex.Net.NetworkSessionException;
                if (sessionException != null && sessionException.Status == Rebex.Net.NetworkSessionExceptionStatus.Timeout)
                {
                    return true;
                }

                var socketException = current as SocketException;
                if (socketException != null && aiayt.lxxcn(socketException) == (int)SocketError.TimedOut)
                {
                    return true;
                }
            }

            return false;
        }

        public static Rebex.Net.ISocket UpgradeToTls(Rebex.Net.NetworkSession session, Rebex.Net.SslSettings settings, int timeout, Rebex.Net.ISocket socket, Rebex.Net.TlsParameters parameters)
        {
            session.uxehy(Rebex.LogLevel.Info, "Info", "Upgrading connection to {0}.", new object[] { parameters.fousj() });

            // The custom path wins. When it returns a socket, no TlsSocket is built and the
            // upgraded-to message is not logged.
            var custom = CreateCustomSecureSocket(session, settings, socket, parameters);
            if (custom != null)
            {
                return custom;
            }

            _ = erubu.xnmsm;
            Rebex.Net.TlsSocket tlsSocket = Rebex.Net.TlsSocket.slpdp(socket, settings.oipgy);
            tlsSocket.Parameters = parameters;
            tlsSocket.Timeout = timeout;
            tlsSocket.LogWriter = session.jxefu;

            try
            {
                tlsSocket.Negotiate();
            }
            catch
            {
                tlsSocket.Close();
                throw;
            }

            session.uxehy(Rebex.LogLevel.Info, "Info", "Connection upgraded to {0}.", new object[] { Rebex.Net.TlsCipher.myzzt(tlsSocket.Cipher.Protocol) });
            return tlsSocket;
        }

        public static Rebex.Net.ISocket CreateCustomSecureSocket(object sender, Rebex.Net.SslSettings settings, Rebex.Net.ISocket socket, Rebex.Net.TlsParameters parameters)
        {
            var streamFactory = settings.rwmwp;
            // Null here tells UpgradeToTls to fall back to the built-in TLS socket.
            if (streamFactory == null)
            {
                return null;
            }

            var service = socket as oqgfq;
            // Once a stream factory is configured, a socket that cannot supply its transport is an
            // error rather than a reason to fall back.
            if (service == null || !service.laegi.cwbhq)
            {
                throw new InvalidOperationException("Unable to acquire transport stream.");
            }

            var innerSocket = service.laegi.mfxef();
            // The stream owns the inner socket, so closing it closes that socket. Both timeouts
            // are copied from the outer socket.
            var stream = new NetworkStream(innerSocket, ownsSocket: true)
            {
                ReadTimeout = socket.Timeout,
                WriteTimeout = socket.Timeout,
            };

            var secureStream = streamFactory.Invoke(sender, parameters, stream);
            if (secureStream == null)
            {
                throw new InvalidOperationException("Unable to acquire custom secure transport stream.");
            }

            var wrapper = new zwqil(secureStream);
            // The returned socket reports the original socket's local and remote endpoints.
            var result = new jyqir(wrapper, socket.LocalEndPoint, socket.RemoteEndPoint);
            return result;
        }
    }

    internal class OAuthHelper
    {
        /// <summary>
        /// An empty token is rejected, and without a user name the token is returned unchanged.
        /// Otherwise, for user "a" and token "t", the pattern yields "user=a", \x01, "auth=Bearer
        /// t", \x01, \x01. This string is ASCII-encoded and then Base64-encoded.
        /// </summary>
        public static string CreateBearerString(string userName, string password)
        {
            if (string.IsNullOrEmpty(password))
                throw new ArgumentException("Access token cannot be null or empty.", nameof(password));

            if (string.IsNullOrEmpty(userName))
                return password;

            var str = buqhy.zkafa("user={0}{1}auth=Bearer {2}{1}{1}", userName, '\x1', password);
            return Convert.ToBase64String(Encoding.ASCII.GetBytes(str));
        }
    }

    internal static class ModuleInfo
    {
        public static vssdn GetModuleInfo()
        {
            // Builds a new instance with fixed values on every call.
            return new vssdn((fhzbe)128, "Networking", 9820, "8.0.9820", ".NET Compact Framework 3.9", (gklzx)1);
        }
    }
}
