using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;


namespace ntcst {


   #region API spec
   // Represents a socket used by Rebex.Net classes.
   // This class is mainly designed to be used internally
   // in Rebex.Net library instead of System.Net.Sockets.Socket.
   #endregion
   internal class SocketWrapper : iohti, IDisposable, bumgg, iipkb {


      /// <summary>
      /// Current socket encapsulated by this object.
      /// </summary>
      Socket socket;
      int? sendBufferSize;
      int? receiveBufferSize;
      bool noDelay;
      object syncRoot = new object();
      volatile bool connected;
      volatile bool closed;
      /// <summary>
      /// Milliseconds. Once set through Timeout, the value is always -1 (infinite) or at least
      /// 1000.
      /// </summary>
      int timeout = 60000;

      /// <summary>
      /// Initializes a new instance of the <see cref="SocketWrapper"/> class.
      /// </summary>
      public SocketWrapper() {
         // Nagle's algorithm is off by default only through this constructor.
         noDelay = true;
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="SocketWrapper"/> class with a provided underlying socket.
      /// </summary>
      /// <param name="socket">The preconfigured socket to use.</param>
      public SocketWrapper(Socket socket) {
         if (socket == null)
            throw new ArgumentNullException("socket");

         // noDelay stays false here, so a later Connect turns Nagle's algorithm on for this
         // socket. The 60000 ms default is not applied to this socket until Timeout is set.
         this.socket = socket;
      }

      /// <summary>
      /// Gets the underlying socket.
      /// </summary>
      public Socket Socket {
         get { return socket; }
      }

      /// <summary>
      /// Gets a value indicating whether the underlying socket is connected.
      /// </summary>
      public bool IsConnected {
         // Socket.Connected reports the state as of the last operation, not a live check.
         get {
            if (socket == null)
               return false;
            return socket.Connected;
         }
      }

      void EnsureSocket() {
         if (socket == null)
            throw new InvalidOperationException("Not connected.");
      }

      /// <summary>
      /// Gets the local endpoint.
      /// </summary>
      /// <returns>The <see cref="EndPoint"/> that is the local endpoint.</returns>
      /// <exception cref="InvalidOperationException">The socket has not been created.</exception>
      public EndPoint LocalEndPoint {
         get {
            EnsureSocket();
            return socket.LocalEndPoint;
         }
      }

      /// <summary>
      /// Gets the remote endpoint.
      /// </summary>
      /// <returns>The <see cref="EndPoint"/> that is the remote endpoint.</returns>
      /// <exception cref="InvalidOperationException">The socket has not been created.</exception>
      public EndPoint RemoteEndPoint {
         get {
            EnsureSocket();
            return socket.RemoteEndPoint;
         }
      }

      /// <summary>
      /// Gets or sets a value, in milliseconds, that controls how long the socket
      /// operation may block. Zero or negative value means no timeout (infinite).
      /// </summary>
      /// <remarks>
      /// This value must be at least 1000 (1 second). Positive values below the minimum
      /// will be automatically set to 1000.
      /// </remarks>
      public int Timeout {
         get { return timeout; }
         set {
            if (value <= 0) {
               // Examples: 0 or -5 become -1, 250 becomes 1000, and 5000 stays 5000.
               value = -1; // means "Infinite".
            }
            else {
               if (value < 1000)
                  value = 1000;
            }

            timeout = value;

            // Applied at once to an existing socket; a socket created later picks the field up in
            // Create.
            if (socket != null) {
               socket.SendTimeout = value;
               socket.ReceiveTimeout = value;
            }
         }
      }

      /// <summary>
      /// Gets or sets a value (in bytes) that specifies the size of the send buffer (socket parameter: SO_SNDBUF).
      /// </summary>
      /// <remarks>
      /// When zero, the OS-default value is used.
      /// </remarks>
      public int SendBufferSize {
         get { return sendBufferSize ?? 0; }
         set {
            if (value <= 0) {
               sendBufferSize = null;
            }
            else {
               // Null means the option is never set, which leaves the OS default. Positive values
               // are raised to at least 1024, so 512 becomes 1024. Buffer sizes and NoDelay reach
               // the socket only in Connect, so changing them afterwards does not affect a live
               // socket.
               sendBufferSize = Math.Max(1024, value);
            }
         }
      }

      /// <summary>
      /// Gets or sets a value (in bytes) that specifies the size of the receive buffer (socket parameter: SO_RCVBUF).
      /// </summary>		
      /// <remarks>
      /// When zero, the OS-default value is used.
      /// </remarks>
      public int ReceiveBufferSize {
         get { return receiveBufferSize ?? 0; }
         set {
            if (value <= 0) {
               receiveBufferSize = null;
            }
            else {
               // Same rules as SendBufferSize.
               receiveBufferSize = Math.Max(1024, value);
            }
         }
      }

      /// <summary>
      /// Gets or sets a value indicating whether Nagle's algorithm is disabled.
      /// </summary>
      /// <remarks>
      /// When set to <b>true</b>, no coalescing of small packets will occur (most of the Rebex.Net
      /// clients/servers perform buffering on their own). If set to <b>false</b>, some OSes may coalesce some
      /// packets together (if possible) to reduce number of packets sent regardless of the application.
      /// </remarks>
      /// <value>
      /// <b>True</b> if Nagle's algorithm is disabled, otherwise <b>false</b>.
      /// The default value for this property is <b>true</b>.
      /// </value>
      public bool NoDelay {
         get { return noDelay; }
         set { noDelay = value; }
      }

      /// <summary>
      /// Closes the socket connection and releases all associated resources.
      /// </summary>
      public void Close() {
         // The lock lets only the first caller proceed. Because closed is volatile, a Connect
         // running on another thread sees it and reports OperationAborted.
         lock (syncRoot) {
            if (closed)
               return;
            closed = true;
         }


         if (socket != null) {

            // errors on dispose are ignored if connect didn't finish
            if (connected) {
               socket.Dispose();
            }
            else {

               try {
                  socket.Dispose();
               }
               catch { }
            }
         }
      }

      /// <summary>
      /// Creates the underlying socket if it does not exist yet.
      /// </summary>
      /// <param name="addressFamily">The address family.</param>
      /// <exception cref="InvalidOperationException">Socket is already connected.</exception>
      public void Create(AddressFamily addressFamily) {

         // An existing socket is reused while not yet connected, such as one passed to the
         // constructor.
         if (socket == null) {
            // create a new socket
            socket = new Socket(addressFamily, SocketType.Stream, ProtocolType.Tcp);
            socket.SendTimeout = timeout;
            socket.ReceiveTimeout = timeout;
         }
         else {
            // sanity
            if (socket.Connected)
               throw new InvalidOperationException("Socket is already connected.");
         }
      }

      /// <summary>
      /// Establishes a connection to a remote host.
      /// </summary>
      /// <param name="remoteEP">The remote <see cref="EndPoint"/> to connect to.</param>
      /// <exception cref="ArgumentNullException"><paramref name="remoteEP"/> is <b>null</b>.</exception>
      /// <exception cref="InvalidOperationException">Socket is already connected or only IP endpoints are supported.</exception>
      /// <exception cref="SocketException">Connect operation failed.</exception>
      public void Connect(EndPoint remoteEP) {
         if (remoteEP == null)
            throw new ArgumentNullException("remoteEP");

         IPEndPoint ipEndPoint = remoteEP as IPEndPoint;
         if (ipEndPoint == null)
            throw new InvalidOperationException("Only IP endpoints are supported.");

         // create a new socket
         Create(ipEndPoint.AddressFamily);

         // set size of input and output buffers
         if (receiveBufferSize != null)
            socket.ReceiveBufferSize = receiveBufferSize.Value;
         if (sendBufferSize != null)
            socket.SendBufferSize = sendBufferSize.Value;

         // set Nagle's algorithm
         socket.NoDelay = noDelay;

         // Set before the wrapper's own Close, so the catch below keeps TimedOut instead of
         // mapping it to OperationAborted now that closed is true.
         bool timedOut = false;

         try {
            // (synchronous) connect
            if (timeout <= 0) {
               // no timeout specified
               socket.Connect(remoteEP);
               // Once connected is set, Close lets disposal errors propagate.
               connected = true;
            }
            else {
               // timeout specified
               IAsyncResult ar = socket.BeginConnect(remoteEP, null, null);
               // WaitOne takes the timeout in milliseconds (60000 unless changed).
               if (!ar.AsyncWaitHandle.WaitOne(timeout, false)) {
                  timedOut = true;
                  Close();
                  throw new SocketException((int)SocketError.TimedOut);
               }

               socket.EndConnect(ar);
               connected = true;
            }

            // A Close from another thread may land after the connect completed; the connection is
            // then reported as aborted rather than returned.
            if (closed)
               throw new SocketException((int)SocketError.OperationAborted);
         }
         catch (ObjectDisposedException) {

            // A Close that disposes the socket mid-connect surfaces as ObjectDisposedException and
            // is reported as OperationAborted.
            if (closed)
               throw new SocketException((int)SocketError.OperationAborted);

            throw;
         }
         catch (SocketException) {

            // Any other close during the attempt is reported as an abort, while the wrapper's own
            // timeout keeps its TimedOut error.
            if (closed && !timedOut) {
               throw new SocketException((int)SocketError.OperationAborted);
            }

            throw;
         }
      }

      /// <summary>
      /// Establishes a connection to a remote host and resolves the hostname prior
      /// to connecting (if neccessary).
      /// </summary>
      /// <param name="host">Host to connect to.</param>
      /// <param name="port">Port on the remote host.</param>
      public void Connect(string host, int port) {

         // try to parse the host as the IP address first (avoid DNS lookup)
         IPEndPoint remoteEP = oxbjx.lgssw(host, port);

         // try to resolve the hostname
         if (remoteEP == null)
            remoteEP = oxbjx.ftmpv(oxbjx.ajhvk(host), port);

         Connect(remoteEP);
      }

      /// <summary>
      /// Asynchronously establishes a connection to a remote host.
      /// </summary>
      /// <param name="remoteEP">The remote <see cref="EndPoint"/> to connect to.</param>
      /// <returns>Task</returns>
      /// <exception cref="ArgumentNullException"><paramref name="remoteEP"/> is <b>null</b>.</exception>
      /// <exception cref="InvalidOperationException">Socket is already connected or only IP endpoints are supported.</exception>
      /// <exception cref="SocketException">Connect operation failed.</exception>
      public async Task CreateConnectTask(EndPoint remoteEP) {
         if (remoteEP == null)
            throw new ArgumentNullException("remoteEP");

         IPEndPoint ipEndPoint = remoteEP as IPEndPoint;
         if (ipEndPoint == null)
            throw new InvalidOperationException("Only IP endpoints are supported.");

         Create(ipEndPoint.AddressFamily);

         if (receiveBufferSize != null)
            socket.ReceiveBufferSize = receiveBufferSize.Value;
         if (sendBufferSize != null)
            socket.SendBufferSize = sendBufferSize.Value;

         socket.NoDelay = noDelay;

         try {
            // Timeout, which is -1 when infinite, is handed over with the connect. A
            // TimeoutException from the await is mapped to SocketError.TimedOut below.
            await crnfj.pmkdv<object>(lsvcx.aaknr<object>(
               callback => socket.BeginConnect(remoteEP, callback, null),
               ar => {
                  socket.EndConnect(ar);
                  return null;
               }), Timeout).ConfigureAwait(false);

            connected = true;
            if (closed)
               throw new SocketException((int)SocketError.OperationAborted);
         }
         catch (TimeoutException) {
            // A close by another thread wins over the timeout. Otherwise the socket is closed
            // here. The new SocketException is thrown from a catch clause, so the SocketException
            // handler below does not see it.
            if (closed)
               throw new SocketException((int)SocketError.OperationAborted);

            Close();
            throw new SocketException((int)SocketError.TimedOut);
         }
         catch (ObjectDisposedException) {
            if (closed)
               throw new SocketException((int)SocketError.OperationAborted);

            throw;
         }
         catch (SocketException) {
            if (closed)
               throw new SocketException((int)SocketError.OperationAborted);

            throw;
         }
      }

      bool bumgg.affvm(int microSeconds) {
         return Poll(microSeconds, qnrvu.rjzta);
      }

      /// <summary>
      /// Determines the status of the underlying socket.
      /// </summary>
      /// <param name="microSeconds">The amount of time to wait for a response, in microseconds.</param>
      /// <param name="mode">The mode to check.</param>
      /// <returns><b>True</b> if the status of the socket matches the <paramref name="mode"/>, <b>false</b> otherwise.</returns>
      /// <exception cref="InvalidOperationException">The socket has not been created.</exception>
      public bool Poll(int microSeconds, qnrvu mode) {
         // Throws InvalidOperationException before Create or Connect and after Detach. The same
         // guard precedes every socket call below.
         EnsureSocket();
         // The qnrvu value is passed to SelectMode by its number.
         return socket.Poll(microSeconds, (SelectMode)mode);
      }

      /// <summary>
      /// Receives data from the socket.
      /// </summary>
      /// <param name="buffer">Buffer to receive the data.</param>
      /// <param name="offset">The position to begin inserting data into the buffer.</param>
      /// <param name="count">Number of bytes to receive.</param>
      /// <exception cref="InvalidOperationException">The socket has not been created.</exception>
      public int Receive(byte[] buffer, int offset, int count) {
         EnsureSocket();
         return socket.Receive(buffer, offset, count, SocketFlags.None);
      }

      /// <summary>
      /// Receives data from the socket.
      /// </summary>
      /// <param name="buffer">Buffer to receive the data.</param>
      /// <param name="offset">The position to begin inserting data into the buffer.</param>
      /// <param name="count">Number of bytes to receive.</param>
      /// <param name="socketFlags">A bitwise combination of <see cref="SocketFlags"/> values.</param>
      /// <exception cref="InvalidOperationException">The socket has not been created.</exception>
      public int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags) {
         EnsureSocket();
         return socket.Receive(buffer, offset, count, socketFlags);
      }

      /// <summary>
      /// Sends data to the socket.
      /// </summary>
      /// <param name="buffer">Buffer containing the data.</param>
      /// <param name="offset">The zero-based position in the buffer parameter at which to begin sending data.</param>
      /// <param name="count">Number of bytes to send.</param>
      /// <exception cref="InvalidOperationException">The socket has not been created.</exception>
      public int Send(byte[] buffer, int offset, int count) {
         EnsureSocket();
         return socket.Send(buffer, offset, count, SocketFlags.None);
      }

      /// <summary>
      /// Sends data to the socket.
      /// </summary>
      /// <param name="buffer">Buffer containing the data.</param>
      /// <param name="offset">The zero-based position in the buffer parameter at which to begin sending data.</param>
      /// <param name="count">Number of bytes to send.</param>
      /// <param name="socketFlags">A bitwise combination of the <see cref="SocketFlags"/> values.</param>
      /// <exception cref="InvalidOperationException">The socket has not been created.</exception>
      public int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags) {
         EnsureSocket();
         return socket.Send(buffer, offset, count, socketFlags);
      }

      /// <summary>
      /// Disables sends and/or receives on the underlying socket.
      /// </summary>
      public void Shutdown(SocketShutdown how) {
         EnsureSocket();
         socket.Shutdown(how);
      }

      // internal methods (meant to be used internally in the Rebex.Net assembly only)

      internal int Available {
         get {
            EnsureSocket();
            return socket.Available;
         }
      }

      /// <summary>
      /// Gets the operating system handle for the underlying socket.
      /// </summary>
      public nint Handle {
         get {
            EnsureSocket();
            return socket.Handle;
         }
      }

      internal IAsyncResult BeginSend(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state) {
         EnsureSocket();
         return socket.BeginSend(buffer, offset, size, socketFlags, callback, state);
      }

      internal int EndSend(IAsyncResult ar) {
         EnsureSocket();
         return socket.EndSend(ar);
      }

      internal IAsyncResult BeginReceive(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state) {
         EnsureSocket();
         return socket.BeginReceive(buffer, offset, size, socketFlags, callback, state);
      }

      internal int EndReceive(IAsyncResult ar) {
         EnsureSocket();
         return socket.EndReceive(ar);
      }

      /// <summary>
      /// Closes the socket and releases all associated resources.
      /// </summary>
      public void Dispose() {
         // Same as Close; repeated calls do nothing.
         Close();
      }

      /// <summary>
      /// Returns itself as <see cref="bzxfe{T}"/> wrapped to <see cref="iohti"/>.
      /// </summary>
      bzxfe<iohti> iipkb.lazln {
         get { return (iohti)this; }
      }

      /// <summary>
      /// Returns underlying <see cref="System.Net.Sockets.Socket"/> wrapped into <see cref="bzxfe{T}"/>.
      /// </summary>
      bzxfe<Socket> iipkb.fwsak {
         get { return (bzxfe<Socket>)Socket; }
      }


      /// <summary>
      /// Detaches the socket (e.g. to hand off to another channel).
      /// </summary>
      /// <returns>The socket that was bound to this object.</returns>
      internal Socket Detach() {
         Socket detached;

         // Taken before the guard, but the guard throws on null, so a returned socket is never
         // null.
         detached = socket;
         EnsureSocket();

         // Setting closed makes later Close and Dispose do nothing, so the detached socket is not
         // disposed here and the caller owns it from now on. IsConnected and the other members
         // then see no socket.
         connected = false;
         closed = true;
         socket = null;

         return detached;
      }
   }
}
