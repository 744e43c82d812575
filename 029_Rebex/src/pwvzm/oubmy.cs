/*
 * TCP listener that binds at construction and, once started, accepts connections through one
 * reusable SocketAsyncEventArgs. Each accepted socket goes to the runner, and problems are
 * reported through its qiumm method. The active flag, shared between the starting thread and
 * completion callbacks, decides whether the accept loop continues and whether failures are logged.
 * Stopping replaces the event args and rebinds a fresh socket so the listener can be started
 * again. Dispose only closes the socket.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace pwvzm
{
    internal class oubmy: IDisposable
    {
        private readonly EndPoint endPoint;
        private Socket socket;
        private readonly quyfn runner;
        private volatile bool active;
        private SocketAsyncEventArgs acceptArgs;

        public EndPoint uzayz
        {
            get
            {
                return endPoint; 
            }
        }

        public quyfn lmhex
        {
            get
            {
                return runner; 
            }
        }

        private int? receiveBufferSize;

        public int? olrus
        {
            get
            {
                return receiveBufferSize; 
            }
            set
            {
                receiveBufferSize = value; 
            }
        }

        private int? sendBufferSize;

        public int? zyisl
        {
            get
            {
                return sendBufferSize; 
            }
            set
            {
                sendBufferSize = value; 
            }
        }

        private bool? noDelay;

        public bool? rijvw
        {
            get
            {
                return noDelay; 
            }
            set
            {
                noDelay = value; 
            }
        }

        private int backlog;

        public int fbvre
        {
            get
            {
                return backlog; 
            }
            set
            {
                backlog = value; 
            }
        }

        private readonly object syncRoot = new object();

        public oubmy(EndPoint ep, string hostname, quyfn runner)
        {
            endPoint = ep;
            this.runner = runner;
            acceptArgs = new SocketAsyncEventArgs();
            acceptArgs.Completed += OnAcceptCompleted;
            fbvre = 16;
            // Only IPEndPoint is accepted. The socket is bound here, so a bind failure surfaces
            // from the constructor.
            if (! (ep is IPEndPoint)) throw new ArgumentException(global::ex.fm(1775), global::ex.fm(262));
            socket = CreateSocket(ep, true);
        }
    
        private static Socket CreateSocket(EndPoint localEndPoint, bool throwOnError)
        {
            var newSocket = new Socket(localEndPoint.AddressFamily, SocketType.Stream, 
                ProtocolType.Tcp);
            if (rlbfr.gzayd && rlbfr.siblw) {
                newSocket.SetSocketOption(SocketOptionLevel.Socket, 
                    SocketOptionName.IpTimeToLive, 1);
            }
            try {
                newSocket.Bind(localEndPoint);
            } catch (SocketException error) {
                // The rebind after stopping passes false, so a failed bind there leaves the socket
                // null and sjylz tries again.
                if (!throwOnError) {
                    return null;
                }
                // Bind error 10048 is wrapped in InvalidOperationException; other socket errors
                // are rethrown unchanged.
                if (qoifw.mwynp(error) == 10048) {
                    throw new InvalidOperationException(global::ex.fm(257), error);
                }
                throw;
            }
            return newSocket;
        }

        public bool zgeih
        {
            get
            {
                return active; 
            }
        }

        public void sjylz()
        {
            bool pending;
            lock (syncRoot) {
                if (active) {
                    throw new InvalidOperationException(global::ex.fm(297));
                }
                // The socket is null only when the rebind in ntouc failed; binding again here
                // throws on failure.
                socket = socket ?? CreateSocket(endPoint, true);
                if (! rlbfr.dcswi) {
                    if (olrus != null) {
                        socket.ReceiveBufferSize = olrus.Value;
                    }
                    if (zyisl != null) {
                        socket.SendBufferSize = zyisl.Value;
                    }
                }
                // NoDelay is on unless rijvw was set explicitly.
                socket.NoDelay = rijvw ?? true;
                socket.Listen(fbvre);
                // Set before the accept is queued, since the accept loop stops as soon as it sees
                // active as false.
                active = true;
                try {
                    pending = socket.AcceptAsync(acceptArgs);
                } catch {
                    active = false;
                    throw;
                }
            }
            // AcceptAsync returning false means the accept finished synchronously and no Completed
            // event will be raised. The handler is therefore called directly, outside the lock.
            if (! pending) {
                OnAcceptCompleted(socket, acceptArgs);
            }

            lock (syncRoot) {
                var requested = endPoint as IPEndPoint;
                var bound = socket.LocalEndPoint as IPEndPoint;
                // When port 0 was requested, the endpoint object is updated with the port the
                // system chose, so uzayz reports it and a later rebind reuses it. For example,
                // Port 0 bound as 50123 becomes 50123.
                if (requested != null && bound != null && requested.Port == 0) {
                    requested.Port = bound.Port;
                }
            }
        }

        public void ntouc()
        {
            lock (syncRoot) {
                if (! active) throw new InvalidOperationException(global::ex.fm(324));
                active = false;
                // The old event args are disposed and replaced, so the next start uses a fresh
                // instance.
                acceptArgs.Dispose();
                acceptArgs = new SocketAsyncEventArgs();
                acceptArgs.Completed += OnAcceptCompleted;
                socket.Close();
                socket = CreateSocket(endPoint, false);
            }
        }

        public void Dispose() {
            lock (syncRoot) {
                active = false;
                var current = socket;
                if (current != null) {
                    current.Close();
                }
            }
        }

        private void OnAcceptCompleted(object sender, SocketAsyncEventArgs args)
        {
            // Synchronous completions are handled by looping instead of recursing, so a run of
            // ready connections does not deepen the stack.
            while (true) {
                if (args.SocketError == SocketError.Success) {
                    try {
                        runner.vpbbv(args.AcceptSocket);
                    }
                    catch (Exception error) {
                        runner.qiumm(jmdfc.Error, global::ex.fm(368), error);
                    }
                } else if (active) {
                    runner.qiumm(jmdfc.Debug, global::ex.fm(331), null);
                }
                if (! active) return;
                try {
                    // AcceptSocket is cleared so the reused event args let the next accept create
                    // a new socket.
                    acceptArgs.AcceptSocket = null;
                    if (socket.AcceptAsync(acceptArgs)) return;
                } catch (ObjectDisposedException error) {
                    // After ntouc or Dispose the socket is closed, so this exception is expected
                    // and logged only while still active.
                    if (active) {
                        runner.qiumm(jmdfc.Error, global::ex.fm(406), error);
                    }
                    return;
                } catch (Exception error) {
                    runner.qiumm(jmdfc.Error, global::ex.fm(434), error);
                    return;
                }
            }
        }
    }
}
