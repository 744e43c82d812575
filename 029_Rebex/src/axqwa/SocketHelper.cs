/*
 * Provides socket-level helpers for opening and securing connections: picking a socket factory,
 * resolving a host to an ordered address list, reading endpoint details, classifying exceptions,
 * and upgrading a connected socket to TLS. The TLS upgrade first tries a custom stream callback
 * from the SSL settings and builds a TlsSocket only when no callback is set. All methods are
 * static and share no state.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Rebex;
using Rebex.Net;

namespace axqwa {

// Helpers.
internal static class SocketHelper {

    /// <summary>
    /// A null factory becomes a new Proxy carrying the log writer, and a Proxy is cloned before the
    /// clone receives the writer. Any other factory is returned unchanged and gets no log writer.
    /// </summary>
    public static ISocketFactory GetSocketFactory(ISocketFactory factory, ILogWriter logWriter) {
        if (factory == null) {
            var proxy = new Proxy();
            proxy.LogWriter = logWriter;
            return proxy;
        }
        var p = factory as Proxy;
        if (p != null) {
            p = p.Clone();
            p.LogWriter = logWriter;
            return p;
        }
        return factory;
    }

    /// <summary>
    /// Sockets implementing ISocketExt report their own state. Any other socket can only be
    /// reported as NotConnected or Connected, based on its Connected flag.
    /// </summary>
    public static SocketState GetConnectionState(ISocket socket) {
        var s = (socket as ISocketExt);
        if (s != null)
            return s.GetConnectionState();

        if (!socket.Connected)
            return SocketState.NotConnected;

        return SocketState.Connected;
    }

    public static IPAddress GetAddress(EndPoint endpoint) {
        var ipe = endpoint as IPEndPoint;
        if (ipe == null)
            return null;
        return ipe.Address;
    }

    /// <summary>
    /// Puts IPv4 first and IPv6 after, keeping resolver order within each family and dropping other
    /// families. For example, [v6 A, v4 B, v4 C] becomes [B, C, A].
    /// </summary>
    static IList<IPAddress> SortAddresses(IPHostEntry resolved) {
        var addresses = new List<IPAddress>();

        // add all IPv4 addresses first
        for (int i = 0; i < resolved.AddressList.Length; i++) {
            IPAddress addr = resolved.AddressList[i];
            if (addr.AddressFamily == AddressFamily.InterNetwork) {
                addresses.Add(addr);
            }
        }

        // append IPv6 addresses at the end
        for (int i = 0; i < resolved.AddressList.Length; i++) {
            IPAddress addr = resolved.AddressList[i];
            if (addr.AddressFamily == AddressFamily.InterNetworkV6) {
                addresses.Add(addr);
            }
        }

        return addresses;
    }

    public static IList<IPAddress> ResolveHost(string host, int port) {
        // avoid resolving an IP address
        var ipe = nxsjj.hjjoc(host, port);
        // A host that nxsjj.hjjoc turns into an endpoint yields only that address, with no lookup.
        if (ipe != null) {
            return new IPAddress[] { ipe.Address };
        }

        // Any failure here is wrapped in a ProxySocketException with NameResolutionFailure,
        // including the HostNotFound thrown for an empty list.
        try {
            var resolved = nxsjj.hyycw(host);
            var items = SortAddresses(resolved);
            if (items.Count == 0)
                throw new SocketException((int)SocketError.HostNotFound);
            return items;
        } catch (Exception e) {
            throw new ProxySocketException("Unable to resolve host name: " + e.Message, ProxySocketExceptionStatus.NameResolutionFailure, e);
        }
    }

    /// <summary>
    /// Returns null for a null IP address or an unrecognized endpoint type.
    /// </summary>
    public static string GetHostName(EndPoint endpoint) {
        var ipe = endpoint as IPEndPoint;
        if (ipe != null) {
            if (ipe.Address == null)
                return null;
            return ipe.Address.ToString();
        }
        var dnse = endpoint as DnsEndPoint;
        if (dnse == null)
            return null;
        return dnse.Host;
    }

    public static bool IsConnectionClosed(Exception exception) {
        var e = exception as SocketException;
        // Exceptions that are not SocketException map to code 0, so they never count as closed.
        var code = e != null ? nxsjj.cihuw(e) : 0;
        return (code == (int)SocketError.ConnectionAborted) || (code == (int)SocketError.ConnectionReset) || (code == (int)SocketError.NotSocket);
    }

    public static bool IsTimeout(Exception exception) {
        // Walks the whole InnerException chain, so a timeout wrapped at any depth is detected.
        for (Exception e = exception; e != null; e = e.InnerException) {
            if (e is TimeoutException) {
                return true;
            }

            var nse = e as NetworkSessionException;
            if (nse != null && nse.Status == NetworkSessionExceptionStatus.Timeout) {
                return true;
            }

            var se = e as SocketException;
            if (se != null && (nxsjj.cihuw(se) == (int)SocketError.TimedOut))
                return true;
        }
        return false;
    }

    public static ISocket UpgradeToTls(NetworkSession session, SslSettings sslSettings, int timeout, ISocket socket, TlsParameters parameters) {
        session.ykzvz(LogLevel.Info, "Info", "Upgrading connection to {0}.", parameters.dhebi());
        // A non-null result means the custom callback handled the upgrade and the built-in TLS
        // socket is skipped.
        var upgraded = UpgradeWithCustomStream(session, sslSettings, socket, parameters);
        if (upgraded != null)
            return upgraded;

        _ = rjauo.unskm;
        var ts = TlsSocket.jtyql(socket, sslSettings.bwvly);
        ts.Parameters = parameters;
        ts.Timeout = timeout;
        ts.LogWriter = session.rnelc;
        try {
            ts.Negotiate();
        } catch {
            ts.Close();
            throw;
        }
        session.ykzvz(LogLevel.Info, "Info", "Connection upgraded to {0}.", TlsCipher.ivmdw(ts.Cipher.Protocol));
        return ts;
    }

    public static ISocket UpgradeWithCustomStream(object connection, SslSettings sslSettings, ISocket socket, TlsParameters parameters) {
        // With no callback the method returns null, which tells UpgradeToTls to fall back to
        // TlsSocket.
        var sslMethod = sslSettings.hlizf;
        if (sslMethod == null)
            return null;
        var ns = socket as reiwi;
        if (ns == null || ns.tdjrw.cngzg) {
            throw new InvalidOperationException("Unable to acquire transport stream.");
        }
        // The NetworkStream owns the socket it is given and copies the socket timeout for both
        // reads and writes.
        var networkStream = new NetworkStream(ns.tdjrw.sezgt(), true) {
            ReadTimeout = socket.Timeout,
            WriteTimeout = socket.Timeout,
        };
        var customStream = sslMethod(connection, parameters, networkStream);
        if (customStream == null) {
            throw new InvalidOperationException("Unable to acquire custom secure transport stream.");
        }
        var secureStream = new gubbx(customStream);
        // Keeps the original local and remote endpoints on the wrapped secure socket.
        return new pqaoi(secureStream, socket.LocalEndPoint, socket.RemoteEndPoint);
    }
}

}
