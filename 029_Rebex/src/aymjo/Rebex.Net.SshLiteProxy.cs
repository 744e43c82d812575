/*
 * Provides a listener for direct (non-proxied) connections and a socket wrapper with
 * callback-based receives. DirectProxyBinder checks target endpoints, opens a TCP listener that
 * copies the address family and options of an existing socket, accepts one incoming connection and
 * then closes that listener. The listener reference is shared under the hqcmo lock, so kcats and
 * cmdzu can run at the same time without closing it twice. zdugy must run before kcats, and cmdzu
 * can run at any point. ProxyMessages holds the error texts, and SocketChannel sends synchronously
 * while allowing one asynchronous receive at a time, reported through a callback.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Rebex.Net;

namespace aymjo
{
    internal class DirectProxyBinder : ptswa
    {
        /// <summary>
        /// Set by zdugy and cleared by whichever of kcats or cmdzu takes it first under hqcmo; null
        /// means no listener is open.
        /// </summary>
        private Socket listenSocket;

        /// <summary>
        /// Accepts only IPEndPoint or DnsEndPoint, so a host name is turned into an IPEndPoint
        /// before xbrni sees it and before it is returned.
        /// </summary>
        public override EndPoint lsshw(EndPoint p0)
        {
            IPEndPoint e = p0 as IPEndPoint;
            if (e == null)
            {
                DnsEndPoint dnsEndPoint = p0 as DnsEndPoint;
                if (dnsEndPoint == null)
                {
                    throw new ProxySocketException(ProxyMessages.UnsupportedEndpoint, ProxySocketExceptionStatus.UnclassifiableError);
                }
                // A lookup failure is reported with the NameResolutionFailure status rather than
                // the generic one used for unknown endpoint types.
                e = gonty(dnsEndPoint.Host, dnsEndPoint.Port, ProxySocketExceptionStatus.NameResolutionFailure);
            }
            xbrni(e);
            return e;
        }

        /// <summary>
        /// Builds the listener from p0's local endpoint, so it uses the same address family as the
        /// socket it serves, and gpqbh receives that socket's local address.
        /// </summary>
        public override EndPoint zdugy(ProxySocket p0)
        {
            IPEndPoint localEndPoint = (IPEndPoint)p0.LocalEndPoint;
            lock (hqcmo)
            {
                listenSocket = new Socket(localEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            }
            // Buffer sizes are copied only when this flag is off and a value is set; otherwise the
            // socket keeps its default sizes.
            if (!mcfml.djtnm)
            {
                if (glcuz.HasValue)
                {
                    listenSocket.ReceiveBufferSize = glcuz.Value;
                }
                if (ffetj.HasValue)
                {
                    listenSocket.SendBufferSize = ffetj.Value;
                }
            }
            listenSocket.SendTimeout = qsqni;
            listenSocket.ReceiveTimeout = qsqni;
            listenSocket.NoDelay = true;
            uahyt.gpqbh(listenSocket, localEndPoint.Address);
            // A backlog of 0 fits this class, because kcats takes a single connection and then
            // closes the listener.
            listenSocket.Listen(0);
            return (IPEndPoint)listenSocket.LocalEndPoint;
        }

        /// <summary>
        /// Blocks until one peer connects, hands that connection to uccab wrapped in pzzmg, and
        /// returns the peer's address.
        /// </summary>
        public override EndPoint kcats()
        {
            Socket socket;
            // The listener stays in the field while waiting, so cmdzu can still close it; it is
            // taken out under the lock afterwards, so it is closed only once.
            lock (hqcmo)
            {
                socket = listenSocket;
            }
            if (socket == null)
            {
                // Reached when zdugy has not run, or when a previous kcats or a cmdzu has already
                // taken the listener.
                throw new InvalidOperationException(ProxyMessages.InvalidState);
            }
            // If cmdzu closes the listener during this wait, the exception from Accept propagates
            // and the field has already been cleared by cmdzu.
            Socket accepted = socket.Accept();
            lock (hqcmo)
            {
                if (listenSocket == socket)
                    listenSocket = null;
                else
                    socket = null;
            }
            // Closing after the first accept means each zdugy call yields exactly one connection.
            if (socket != null)
                socket.Close();
            pzzmg channel = new pzzmg(accepted);
            uccab(channel);
            return accepted.RemoteEndPoint;
        }

        public override void cmdzu()
        {
            // The base cleanup runs first, and the listener is released afterwards.
            base.cmdzu();
            Socket socket;
            // The same swap as in kcats ensures the listener is closed at most once. A listener
            // that a blocked kcats waits on is closed here too.
            lock (hqcmo)
            {
                socket = listenSocket;
                listenSocket = null;
            }
            if (socket != null)
            {
                socket.Close();
            }
        }
    }

    /// <summary>
    /// Shared error texts. Socks4RequestFailed and HttpProxyError are composite format strings with
    /// placeholders for arguments.
    /// </summary>
    internal class ProxyMessages
    {
        public const string ControlSocketNotConnected = "Control socket is not connected.";
        public const string SocketNotConnected = "Socket is not connected.";
        public const string AlreadyConnectedOrListening = "The socket is already connected or listening.";
        public const string NotListening = "The socket is not listening.";
        public const string NoLongerAccepting = "The socket is no longer accepting connections.";
        public const string UnsupportedProtocol = "Unsupported protocol.";
        public const string UnsupportedEndpoint = "Unsupported endpoint.";
        public const string InvalidState = "Operation is not allowed in the current state.";
        public const string UnableToResolveHostname = "Unable to resolve hostname.";
        public const string ResolveTimedOut = "Timed out while resolving hostname.";
        public const string ControlSocketMismatch = "A socket of a same socket type and settings must be used as a control socket.";
        public const string OnlyStreamSockets = "Only stream sockets are supported.";
        public const string NonBlockingNotSupported = "Non-blocking sockets are not supported.";
        public const string OnlyTcpSockets = "Only TCP sockets are supported.";
        public const string SocketClosed = "Socket has been closed.";
        public const string SocketAlreadyClosed = "The socket has been already closed.";
        public const string Socks4OnlyIPv4 = "Socks4 only supports IPv4 protocol.";
        public const string Socks5OnlyIPv4AndIPv6 = "Socks5 only supports IPv4 and IPv6 protocols.";
        public const string Socks4RequestFailed = "Socks4 request failed with code {0}.";
        public const string GeneralServerFailure = "General server failure.";
        public const string ConnectionNotAllowed = "Connection not allowed by ruleset.";
        public const string NetworkUnreachable = "Network unreachable.";
        public const string HostUnreachable = "Host unreachable.";
        public const string ConnectionRefused = "Connection refused.";
        public const string TtlExpired = "TTL expired.";
        public const string CommandNotSupported = "Command not supported.";
        public const string AddressTypeNotSupported = "Address type not supported.";
        public const string UnknownError = "Unknown error.";
        public const string UnknownAddressType = "Unknown address type.";
        public const string InvalidSocks5Response = "Invalid Socks5 response.";
        public const string AuthenticationFailed = "Authentication failed.";
        public const string NoAcceptableAuthMethod = "No acceptable authentication method found.";
        public const string Socks5NotSupported = "Socks5 not supported by the Socks server.";
        public const string NotSupportedByHttpProxy = "This method is not supported by a HTTP proxy.";
        public const string InvalidHttpResponse = "Invalid HTTP response.";
        /// <summary>
        /// The placeholders are in reverse order, so the second format argument appears first in
        /// the text.
        /// </summary>
        public const string HttpProxyError = "Error {1} returned by a HTTP proxy ({0}).";
        public const string IncompleteBlockSent = "An incomplete block of data was sent.";
        public const string ConnectTimedOut = "Connection attempt timed out.";
        public const string OperationTimedOut = "An operation timed out.";
    }

    /// <summary>
    /// Wraps a connected socket. At most one receive can be pending, and its outcome reaches the
    /// caller as an error (null on success) and a byte count.
    /// </summary>
    internal class SocketChannel
    {
        public EndPoint LocalEndPoint
        {
            get
            {
                return socket.LocalEndPoint;
            }
        }

        public EndPoint RemoteEndPoint
        {
            get
            {
                return socket.RemoteEndPoint;
            }
        }

        public SocketChannel(Socket p0)
        {
            socket = p0;
            receiveArgs = new SocketAsyncEventArgs();
            // The handler is attached once and the same event args are reused by every receive,
            // which is why overlapping receives are refused.
            receiveArgs.Completed += OnReceiveCompleted;
        }

        public void Send(byte[] p0, int p1, int p2)
        {
            // A blocking send, so no callback is involved on this path.
            socket.Send(p0, p1, p2, SocketFlags.None);
        }

        private void CompleteReceive(SocketException p0, int p1)
        {
            // The callback and the pending flag are cleared before the call, so the callback can
            // start the next Receive from inside.
            var callback = receiveCallback;
            receiveCallback = null;
            receivePending = false;
            callback(p0, p1);
        }

        private void OnReceiveCompleted(object p0, SocketAsyncEventArgs p1)
        {
            int bytesTransferred = receiveArgs.BytesTransferred;
            // Any status other than Success becomes a SocketException carrying that status code,
            // and the byte count is passed on unchanged.
            SocketException error = p1.SocketError == SocketError.Success ? null : new SocketException((int)p1.SocketError);
            CompleteReceive(error, bytesTransferred);
        }

        public void Receive(byte[] p0, int p1, int p2, Action<SocketException, int> p3)
        {
            SocketException e;
            bool completedSynchronously = false;
            // The lock makes the check and the setting of receivePending one step when two threads
            // call Receive at once.
            lock (socket)
            {
                if (receivePending)
                {
                    // The earlier callback stays registered, and this call's callback is never
                    // invoked.
                    throw new InvalidOperationException("Receive operation is already pending.");
                }
                receivePending = true;
                receiveCallback = p3;
                receiveArgs.SetBuffer(p0, p1, p2);
                try
                {
                    // ReceiveAsync returns false when it finished synchronously, and in that case
                    // the Completed event is not raised, so the handler is called directly, below.
                    // Otherwise the callback would never run.
                    if (!socket.ReceiveAsync(receiveArgs))
                        completedSynchronously = true;
                    e = null;
                }
                catch (ObjectDisposedException)
                {
                    // A disposed socket is reported as a SocketException with a fixed code, so
                    // callers only ever receive SocketException.
                    e = new SocketException(10058);
                }
                catch (SocketException ex)
                {
                    e = ex;
                }
                catch (Exception)
                {
                    e = new SocketException(-1);
                }
            }
            // The callback runs outside the lock, so a nested Receive started from the callback
            // does not run while this thread still holds it.
            if (e != null)
            {
                CompleteReceive(e, 0);
            }
            else if (completedSynchronously)
            {
                OnReceiveCompleted(socket, receiveArgs);
            }
        }

        public void Shutdown(SocketShutdown p0)
        {
            socket.Shutdown(p0);
        }

        public void Close()
        {
            // The socket is disposed before the event args that a pending receive may still be
            // using.
            socket.Dispose();
            receiveArgs.Dispose();
        }

        private readonly Socket socket;
        private readonly SocketAsyncEventArgs receiveArgs;
        /// <summary>
        /// True from the start of Receive until CompleteReceive runs.
        /// </summary>
        private bool receivePending;
        private Action<SocketException, int> receiveCallback;
    }
}
