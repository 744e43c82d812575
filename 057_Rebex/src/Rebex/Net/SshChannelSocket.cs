/*
 * Lets code that expects an ISocket send and receive over an SSH channel tunneled through an
 * SshSession. Connect opens a TCP/IP tunnel on the session and keeps the resulting channel, and
 * Send, Receive, Poll and Close pass through to that channel. BeginConnect runs a Connect overload
 * in the background through RebexAsyncResult, using MethodInfo handles that the static constructor
 * looks up once. EndConnect raises any background failure as an SshException. Listening,
 * accepting, and asynchronous sending and receiving throw NotSupportedException.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;

namespace Rebex.Net
{
    internal class SshChannelSocket : ISocket
    {
        private readonly SshSession _session;
        /// <summary>
        /// Null until Connect succeeds or the channel constructor supplies a channel; Send and
        /// Receive throw InvalidOperationException while it is null.
        /// </summary>
        private SshChannel _channel;

        /// <summary>
        /// Reflection handles to Connect(EndPoint) and Connect(string, int), given to
        /// RebexAsyncResult so it invokes the matching overload.
        /// </summary>
        private static readonly MethodInfo Connect1;
        private static readonly MethodInfo Connect2;

        /// <summary>
        /// Creates an unconnected socket; a later Connect opens the channel on this session.
        /// </summary>
        internal SshChannelSocket(SshSession session)
        {
            _session = session;
        }

        /// <summary>
        /// Wraps a channel that is already open and takes the session from it.
        /// </summary>
        internal SshChannelSocket(SshChannel channel)
        {
            _session = channel.Session;
            _channel = channel;
        }
        public ISocketFactory Factory
        {
            get { return _session.ToSocketFactory(); }
        }
        /// <summary>
        /// Reads the session's timeout; the setter discards its value, so setting it here has no
        /// effect.
        /// </summary>
        public int Timeout
        {
            get { return _session.Timeout; }
            set { }
        }
        /// <summary>
        /// Loops until the channel has buffered bytes. While none are buffered, the channel is
        /// connected and the session has data pending, it resets the channel timeout, processes the
        /// available session data and checks again. It returns 0 as soon as the channel is not
        /// connected or the session has nothing pending.
        /// </summary>
        public int Available {
            get {
                while (true) {
                    int rv = _channel.Available;
                    if (rv > 0) return rv;
                    if (_channel.State != SshChannelState.Connected) return 0;
                    if (!_session.HasDataToProcess) return 0;

                    _channel.ResetTimeout();
                    _channel.ProcessIfAvailable(false);
                }
            }
        }
        /// <summary>
        /// Reports true while data remain buffered, even if the channel has left the Connected
        /// state; reading Available here can also process pending session data.
        /// </summary>
        public bool Connected {
            get {
                if (_channel == null) return false;
                if (Available > 0) return true;
                return _channel.State == SshChannelState.Connected;
            }
        }
        /// <summary>
        /// A tunneled connection exposes no endpoints; both endpoint properties return null.
        /// </summary>
        public EndPoint LocalEndPoint {
            get {
                return null;
            }
        }

        public EndPoint RemoteEndPoint {
            get {
                return null;
            }
        }
        /// <summary>
        /// Makes the same checks as Connected but reads the channel's Available directly, so it
        /// does not process pending session data.
        /// </summary>
        public SocketState GetConnectionState()
        {
            if (_channel == null) return SocketState.NotConnected;
            if (_channel.Available > 0) return SocketState.Connected;
            if (_channel.State == SshChannelState.Connected) return SocketState.Connected;
            return SocketState.NotConnected;
        }
        /// <summary>
        /// Readiness comes from the channel, so Connect must have run first.
        /// </summary>
        public bool Poll(int microSeconds, SocketSelectMode mode) {
            return _channel.Poll(microSeconds, mode);
        }
        /// <summary>
        /// Accepts only IPEndPoint targets; the tunnel opens synchronously and replaces any channel
        /// held before.
        /// </summary>
        public void Connect(EndPoint remoteEP) {
            IPEndPoint ipep = remoteEP as IPEndPoint;
            if (ipep == null) throw new ArgumentException("Only IPEndPoint is supported at the moment.");
            _channel = _session.OpenTcpIpTunnel(ipep);
        }
        /// <summary>
        /// Opens a tunnel over the session by host name and port.
        /// </summary>
        public void Connect(string serverName, int serverPort) {
            _channel = _session.OpenTcpIpTunnel(serverName, serverPort);
        }

        /// <summary>
        /// The endpoint type is checked before starting, so a wrong type fails at once rather than
        /// from EndConnect; the background work calls Connect(EndPoint) with remoteEP as its only
        /// argument.
        /// </summary>
        public IAsyncResult BeginConnect(EndPoint remoteEP, AsyncCallback callback, object state) {
            IPEndPoint ipep = remoteEP as IPEndPoint;
            if (ipep == null) throw new ArgumentException("Only IPEndPoint is supported at the moment.");
            var ar = new RebexAsyncResult(this, Connect1, callback, state, new object[] { remoteEP });
            ar.Start();
            return ar;
        }

        /// <summary>
        /// Runs Connect(string, int) in the background with the name and port as its arguments.
        /// </summary>
        public IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state) {
            var ar = new RebexAsyncResult(this, Connect2, callback, state, new object[] { serverName, serverPort });
            ar.Start();
            return ar;
        }

        /// <summary>
        /// Completes the asynchronous connect through Finish, passing the Connect(EndPoint) handle,
        /// and rethrows the background failure if there was one.
        /// </summary>
        public void EndConnect(IAsyncResult asyncResult) {
            Finish(this, asyncResult, Connect1);
        }

        /// <summary>
        /// Listening and accepting are not available on a channel socket, and these members all
        /// throw NotSupportedException.
        /// </summary>
        public EndPoint Listen(ISocket controlSocket)
        {
            throw new NotSupportedException("The method or operation is not implemented.");
        }

        public IAsyncResult BeginListen(ISocket controlSocket, AsyncCallback callback, object state)
        {
            throw new NotSupportedException("The method or operation is not implemented.");
        }

        public EndPoint EndListen(IAsyncResult asyncResult)
        {
            throw new NotSupportedException("The method or operation is not implemented.");
        }

        public ISocket Accept()
        {
            throw new NotSupportedException("The method or operation is not implemented.");
        }

        public IAsyncResult BeginAccept(AsyncCallback callback, object state)
        {
            throw new NotSupportedException("The method or operation is not implemented.");
        }

        public ISocket EndAccept(IAsyncResult asyncResult)
        {
            throw new NotSupportedException("The method or operation is not implemented.");
        }

        /// <summary>
        /// The socket flags are ignored, and the channel's Send result is returned.
        /// </summary>
        public int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags) {
            if (_channel == null) throw new InvalidOperationException("Socket is not connected.");
            return _channel.Send(buffer, offset, count);
        }

        public IAsyncResult BeginSend(byte[] buffer, int offset, int count, SocketFlags socketFlags, AsyncCallback callback, object state)
        {
            throw new NotSupportedException("The method or operation is not supported.");
        }

        public int EndSend(IAsyncResult asyncResult)
        {
            throw new NotSupportedException("The method or operation is not supported.");
        }

        /// <summary>
        /// The flags are ignored here as well, and the byte count comes from the channel's Receive.
        /// </summary>
        public int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags)
        {
            if (_channel == null) throw new InvalidOperationException("Socket is not connected.");
            return _channel.Receive(buffer, offset, count);
        }

        public IAsyncResult BeginReceive(byte[] buffer, int offset, int count, SocketFlags socketFlags, AsyncCallback callback, object state)
        {
            throw new NotSupportedException("The method or operation is not implemented.");
        }

        public int EndReceive(IAsyncResult asyncResult)
        {
            throw new NotSupportedException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Does nothing; only Close acts on the channel.
        /// </summary>
        public void Shutdown(SocketShutdown how) {
        }

        /// <summary>
        /// When no channel was ever opened, Close does nothing.
        /// </summary>
        public void Close() {
            if (_channel != null) _channel.Close();
        }

        /// <summary>
        /// The asynchronous result is an Exception when the call failed. An SshException is
        /// rethrown as a new SshException that keeps its Reason and Remote values. Any other
        /// exception is wrapped with DisconnectByApplication and remote set to false. In both cases
        /// the original becomes the inner exception.
        /// </summary>
        private static object Finish(object obj, IAsyncResult asyncResult, MethodInfo method) {
            RebexAsyncResult ar = asyncResult as RebexAsyncResult;
            object rv = ar.Finish(obj, method);
            Exception ex = rv as Exception;
            if (ex != null) {
                SshException sshex = ex as SshException;
                if (sshex != null) {
                    throw new SshException(sshex.Reason, sshex.Remote, ex.Message, ex);
                } else {
                    throw new SshException(SshDisconnectReason.DisconnectByApplication, false, ex.Message, ex);
                }
            }
            return rv;
        }

        /// <summary>
        /// Resolves both Connect overloads by parameter types once per type, so asynchronous calls
        /// need no further reflection.
        /// </summary>
        static SshChannelSocket()
        {
            Connect1 = typeof(SshChannelSocket).GetMethod("Connect", new Type[] { typeof(EndPoint) });
            Connect2 = typeof(SshChannelSocket).GetMethod("Connect", new Type[] { typeof(string), typeof(int) });
        }
    }
}
