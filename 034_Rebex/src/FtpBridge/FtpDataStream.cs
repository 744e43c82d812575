using System;
using System.Net;
using Rebex;
using Rebex.Net;
using FtpBridge;

namespace FtpBridge
{
    /// <summary>
    /// Represents an FTP data connection.
    /// </summary>
    internal abstract class FtpDataStream : System.IO.Stream
    {
        #region Constants

        /// <summary>
        /// Payload limit of one block-mode block. It must stay below 65536 because the block header
        /// stores the count in 16 bits.
        /// </summary>
        protected const int MaxBlockSize = 16384;

        #endregion

        #region Fields

        /// <summary>
        /// Indicates whether this object has been destroyed.
        /// </summary>
        protected bool _disposed;

        /// <summary>
        /// Identifies parent FTP object that created this data connection.
        /// </summary>
        protected Ftp _ftp;

        /// <summary>
        /// Identifies underlying socket.
        /// </summary>
        protected ISocket _socket;

        /// <summary>
        /// Identifieds last received response.
        /// </summary>
        protected FtpResponse _response;

        /// <summary>
        /// Identifieds total number of data transfered during current operation.
        /// </summary>
        protected long _total;

        /// <summary>
        /// Identifies command that created this data connection.
        /// </summary>
        protected string _command;

        /// <summary>
        /// Identifies offset on servers side.
        /// </summary>
        protected long _serverOffset;

        /// <summary>
        /// Identifies remote path.
        /// </summary>
        protected string _remotePath;

        /// <summary>
        /// Transfer mode used for current data transfer.
        /// </summary>
        protected FtpTransferMode _transferMode;

        /// <summary>
        /// Indicates whether secure transfer is in effect for this transfer.
        /// </summary>
        protected Options.Level _secureTransfersEnabled;

        /// <summary>
        /// Identifies timestamp when this connection was last used.
        /// </summary>
        protected int _lastUsed;

        /// <summary>
        /// Identifies buffer used for block mode transfers.
        /// </summary>
        protected byte[] _buffer;

        /// <summary>
        /// TLS based socket.
        /// </summary>
        protected TlsSocket _tls;

        /// <summary>
        /// Identifies TLS session for resubmission.
        /// </summary>
        private TlsSession _tlsSession;

        /// <summary>
        /// Handler receiving TLS debug events of this data connection.
        /// </summary>
        private FtpTlsDebugEventHandler _tlsDebugHandler;

        /// <summary>
        /// Handler attached to the TLS socket.
        /// </summary>
        private TlsDebugEventHandler _tlsDebugForwarder;

        #endregion

        #region Overrides

        public override int Read(byte[] buffer, int offset, int count)
        {
            // Same text as FtpMessages.ReadNotSupported. Keep the two in step.
            throw new NotSupportedException("This stream does not support reading.");
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            // Same text as FtpMessages.WriteNotSupported. Keep the two in step.
            throw new NotSupportedException("This stream does not support writing.");
        }

        /// <summary>
        /// Gets a boolean value indicating whether the current stream supports reading.
        /// </summary>
        public override bool CanRead
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a boolean value indicating whether the current stream supports writing.
        /// </summary>
        public override bool CanWrite
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a boolean value indicating whether the current stream supports seeking.
        /// </summary>
        public override bool CanSeek
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the length in bytes of the stream.
        /// </summary>
        public override long Length
        {
            // Same text as FtpMessages.SeekNotSupported, used by all seek-related members here.
            get { throw new NotSupportedException("This stream does not support seek operations."); }
        }

        /// <summary>
        /// Gets or sets the position within the current stream.
        /// </summary>
        public override long Position
        {
            get { throw new NotSupportedException("This stream does not support seek operations."); }
            set { throw new NotSupportedException("This stream does not support seek operations."); }
        }

        /// <summary>
        /// Sets the length of the current stream.
        /// </summary>
        /// <param name="length">The desired length of the current stream in bytes.</param>
        public override void SetLength(long length)
        {
            throw new NotSupportedException("This stream does not support seek operations.");
        }

        /// <summary>
        /// Sets the position within the current stream.
        /// </summary>
        /// <param name="offset">A byte offset relative to the origin parameter.</param>
        /// <param name="origin">Specifies the starting point, relative to the current position, from which to begin seeking.</param>
        /// <returns>The new position within the current stream.</returns>
        public override long Seek(long offset, System.IO.SeekOrigin origin)
        {
            throw new NotSupportedException("This stream does not support seek operations.");
        }

        /// <summary>
        /// Clears all buffers for this stream and causes any buffered data to be written to the underlying device. When implementing a derived class
        /// the method does not have to be overriden if there is nothing to flush but must not throw.
        /// </summary>
        public override void Flush()
        {
        }

        #endregion

        #region Data connection internals

        /// <summary>
        /// Prepares this connection for an FTP operation.
        /// </summary>
        public bool PrepareSocket(FtpTransferMode e, ISocketFactory x, Options.Level y)
        {
            // check if socket can be reused
            if (this._transferMode == e
                && this._secureTransfersEnabled == y
                && this._transferMode == FtpTransferMode.Block)
            {
                // Unchecked int subtraction keeps the elapsed time right across a TickCount wrap.
                // For example, _lastUsed = int.MaxValue - 1000 and TickCount = int.MinValue + 999
                // give 2000 ms. 300000 ms is five minutes: an idle connection older than that is
                // never reused.
                int vj = System.Environment.TickCount - this._lastUsed;
                if ((this._socket.GetConnectionState() == SocketState.Connected) && (vj < 300000))
                {
                    // connection is healthy and not stale yet
                    return true;
                }
            }

            // do not allow reuse, close current socket (if any)
            if (this._tls != null)
            {
                // _socket is the socket the TLS layer was built on, so it is dropped along with it
                // and not closed a second time.
                this._tls.Close();
                this._tls = null;
                this._tlsDebugForwarder = null;
                this._socket = null;
            }
            else if (this._socket != null)
            {
                this._socket.Close();
                // Cleared so no later path reuses or closes an already closed socket.
                this._socket = null;
            }

            // set up the stuff
            this._transferMode = e;
            // Mode and security level are recorded before the new socket exists. The next
            // PrepareSocket call compares against them to decide reuse.
            this._secureTransfersEnabled = y;

            // A supplied factory takes precedence. Only without one is the socket obtained from
            // the parent with its DataPortRange.
            if (x != null)
            {
                // create socket using ProxySocket
                this._socket = x.CreateSocket();
            }
            else
            {
                // create socket using plain Socket
                this._socket = this._ftp.JiYtfZ.agc(this._ftp.DataPortRange);
            }

            if (this._ftp.Settings.UseLargeBuffers)
            {
                // Only ProxySocket exposes buffer sizes. Other socket types keep their defaults
                // even when large buffers are requested.
                ProxySocket v = this._socket as ProxySocket;
                if (v != null)
                {
                    v.SendBufferSize = 262144; // 256 kB
                    v.ReceiveBufferSize = 4194304; // 4 MB
                }
            }

            if (this._transferMode == FtpTransferMode.Block)
            {
                if (this._buffer == null)
                {
                    // A block-mode block carries a 3-byte header, one descriptor byte and a 16-bit
                    // byte count, so the buffer holds a full 16384-byte payload plus header, 16387
                    // bytes. It is allocated once and survives reuse because the constructor hands
                    // it on.
                    this._buffer = new byte[MaxBlockSize + 3];
                }
            }

            // socket cannot be reused
            return false;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Default debug level until SetTlsDebug is called.
        /// </summary>
        private TlsDebugLevel _tlsDebugLevel = TlsDebugLevel.Important;

        /// <summary>
        /// Creates new FtpData object.
        /// </summary>
        /// <param name="ftp">Parent Ftp object.</param>
        /// <param name="data">Existing Ftp data connection, if any.</param>
        /// <param name="command">Command that created data object.</param>
        /// <param name="serverOffset">Offset set by the server during last command.</param>
        /// <param name="remotePath">Remote path argument passed to the command.</param>
        public FtpDataStream(Ftp ftp, FtpDataStream data, string command, long serverOffset, string remotePath)
        {
            this._ftp = ftp;

            if (data != null)
            {
                // reuse existing socket
                if ((data._socket != null) && (data._socket.GetConnectionState() == SocketState.Connected))
                {
                    this._lastUsed = data._lastUsed;
                    this._transferMode = data._transferMode;
                    this._buffer = data._buffer;
                    this._secureTransfersEnabled = data._secureTransfersEnabled;
                    this._socket = data._socket;
                    // Ownership of the socket and TLS layer moves to the new object. The donor's
                    // references are cleared and it is marked disposed so that its CloseConnection
                    // or Dispose returns at once and leaves the shared socket open.
                    data._socket = null;
                    this._tls = data._tls;
                    data._tls = null;
                    data._disposed = true;
                }
                else
                {
                    // A disconnected socket cannot be handed over, so the old connection is closed
                    // and this object opens its own.
                    data.CloseConnection(Phase.Reused);
                }
            }

            this._command = command;
            this._serverOffset = serverOffset;
            this._remotePath = remotePath;
        }

        public void SetTlsDebug(TlsDebugLevel e, FtpTlsDebugEventHandler x)
        {
            // Handler and level are stored even without a TLS socket. UpgradeToTls applies them
            // when the connection is secured.
            this._tlsDebugHandler = x;
            this._tlsDebugLevel = e;
            if (this._tls != null)
            {
                // The forwarder is subscribed at most once. Later calls with a handler only change
                // the level, which keeps events from being delivered twice.
                if (this._tlsDebugForwarder == null)
                {
                    if (x != null)
                    {
                        this._tlsDebugForwarder = new TlsDebugEventHandler(this.OnTlsDebug);
                        this._tls.DebugLevel = e;
                        this._tls.Debug += this._tlsDebugForwarder;
                    }
                }
                else
                {
                    if (x != null)
                    {
                        this._tls.DebugLevel = e;
                        return;
                    }
                    // A null handler turns TLS debugging off and unsubscribes the forwarder so it
                    // can be attached again later.
                    this._tls.DebugLevel = TlsDebugLevel.None;
                    this._tls.Debug -= this._tlsDebugForwarder;
                    this._tlsDebugForwarder = null;
                }
            }
        }

        private void OnTlsDebug(object e, TlsDebugEventArgs x)
        {
            // The handler is copied to a local so that clearing it between the null check and the
            // call cannot cause a NullReferenceException.
            FtpTlsDebugEventHandler v = this._tlsDebugHandler;

            if (v == null)
            {
                return;
            }

            byte[] rawData = x.GetRawData();
            FtpTlsDebugEventArgs e2;
            if (rawData == null)
            {
                e2 = new FtpTlsDebugEventArgs(FtpConnection.Data, x);
            }
            else
            {
                e2 = new FtpTlsDebugEventArgs(FtpConnection.Data, x, rawData);
            }
            // Sender is the parent Ftp object, not this stream, and the event is tagged as coming
            // from the data connection.
            v(this._ftp, e2);
        }

        #endregion

        /// <summary>
        /// Gets currently used TLS session.
        /// </summary>
        /// <value>Currently used TLS session or <b>null</b>.</value>
        public TlsSession TlsSession
        {
            get { return this._tlsSession; }
        }

        /// <summary>
        /// Sets TLS/SSL options on the plain connection. Once called, the connection will be persistently encrypted.
        /// Subclasses can override this method to perform additional action on TLS-negotiation, such as reinitializing the connection.
        /// </summary>
        /// <param name="e">TLS parameters to be used.</param>
        /// <param name="x">Identifies last TLS session identifier returned from the server, if any. The identifier is used
        /// to speed up the TLS negotiation.</param>
        public virtual void UpgradeToTls(TlsParameters e, TlsSession x, FtpTransferState y, bool @as)
        {
            _ftp.wl(LogLevel.Info, "Info", "Upgrading data connection to TLS/SSL.");

            // setup TLS
            this._tls = new TlsSocket(this._socket);
            // Called before negotiation so a handler and level set while no TLS socket existed are
            // attached now, and the handshake itself is reported.
            this.SetTlsDebug(this._tlsDebugLevel, this._tlsDebugHandler);
            this._tls.Parameters = e;
            // The previous TLS session is offered for resumption only when EnablePKCSStandard is
            // off and the settings allow session reuse. Otherwise a full handshake is done.
            if (((e.Options & TlsOptions.EnablePKCSStandard) == 0) && this._ftp.Settings.SslReuseSessions)
            {
                this._tls.Parameters.Session = x;
            }

            // Controls whether the negotiated session is stored for later resumption. It defaults
            // to true and is turned off only in the Metrics case with amo at 20 or below.
            bool v = true;
            switch (this._ftp.amp)
            {
                case Feature.WindowsLiveMail:
                    this._tls.Parameters.Options |= TlsOptions.WindowsLiveMail;
                    break;
                case Feature.Metrics:
                    if (this._ftp.amo <= 20)
                    {
                        v = false;
                    }
                    break;
            }

            // The TLS layer uses the parent's timeout for the handshake and later operations.
            this._tls.Timeout = this._ftp.Timeout;

            // setup logging
            ILogWriter lw = this._ftp.LogWriter;
            if (lw != null)
            {
                // The prefix separates data-connection TLS log lines from those of the control
                // connection.
                this._tls.LogWriter = new Options.PrefixedLogWriter(lw, this._ftp.GetType(), this._ftp.EiJuL, "Data connection: ");
            }

            // negotiate TLS
            try
            {
                this._tls.Negotiate();

                // get session for reuse
                if (v)
                {
                    this._tlsSession = this._tls.Session;
                }
                else
                {
                    this._tlsSession = null;
                }
            }
            catch
            {
                // On a failed handshake the TLS layer is closed and dropped, so _tls is null
                // again. _tlsSession keeps its earlier value. The bare throw rethrows the original
                // exception with its stack trace intact.
                this._tls.Close();
                this._tls = null;
                throw;
            }

            // Logged only after a successful handshake. Failures leave only the starting message.
            _ftp.wl(LogLevel.Info, "Info", "Data connection upgraded to TLS/SSL.");
        }

        /// <summary>
        /// Waits until socket asynchronous operation is complete. Suspends current execution thread until operation
        /// completion and regularily checks Ftp instance for disposal.
        /// </summary>
        /// <param name="result">Result object return from asynchronous operation.</param>
        protected void WaitForCompletion(IAsyncResult result, int tick)
        {
            // Polls instead of blocking so the parent object is called between sleeps. tick is the
            // sleep length in milliseconds.
            while (!result.IsCompleted)
            {
                // An exception thrown here ends the wait and leaves the asynchronous operation
                // pending. The caller's catch closes the socket.
                this._ftp.dufNZZ();
                System.Threading.Thread.Sleep(tick);
            }
        }

        /// <summary>
        /// Creates new plain text data connection to the server listening for incoming connections. This method
        /// generaly causes the server to create incoming connection isued from the DT port.
        /// </summary>
        /// <param name="ep">Server endpoint.</param>
        public void Connect(EndPoint e)
        {
            #region Logging

            _ftp.wl(LogLevel.Info, "Info", "Establishing data connection to {0}.", e);

            // abort during open check
            this._ftp.ws();

            #endregion

            IAsyncResult e2 = this._socket.BeginConnect(e, null, null);

            try
            {
                // Waiting and EndConnect are inside the try so a failure from either, including
                // one thrown while polling the parent, closes the socket.
                WaitForCompletion(e2, 1);
                _socket.EndConnect(e2);
            }
            catch (ProxySocketException ex)
            {
                _socket.Close();
                // Proxy socket failures surface as FtpException with ConnectFailure status. Any
                // other exception is rethrown unchanged after the socket is closed.
                throw new FtpException(ex.Message, ex, FtpExceptionStatus.ConnectFailure);
            }
            catch
            {
                _socket.Close();
                throw;
            }
        }

        /// <summary>
        /// Accepts new incoming plain text data connection. This method generaly causes the server to create new
        /// connection issued from the DT port.
        /// </summary>
        /// <param name="ep">Local port bound for incoming connection.</param>
        public EndPoint ListenForConnection(ISocket e)
        {
            #region Logging

            _ftp.wl(LogLevel.Info, "Info", "Accepting data connection.");

            // abort during open check
            this._ftp.ws();

            #endregion

            IAsyncResult e2 = this._socket.BeginListen(e, null, null);

            try
            {
                WaitForCompletion(e2, 1);
                // Returns the endpoint reported by the socket after listening is set up.
                return this._socket.EndListen(e2);
            }
            catch (ProxySocketException ex)
            {
                _socket.Close();
                throw new FtpException(ex.Message, ex, FtpExceptionStatus.ConnectFailure);
            }
            catch
            {
                _socket.Close();
                throw;
            }
        }

        /// <summary>
        /// Initializes asynchronous acception sockes.
        /// </summary>
        public IAsyncResult BeginAcceptConnection()
        {
            // The result must be passed to EndAcceptConnection, which either adopts the incoming
            // socket or closes the listener.
            return _socket.BeginAccept(null, null);
        }

        /// <summary>
        /// Retrieves incoming socket.
        /// </summary>
        public void EndAcceptConnection(IAsyncResult e, bool x)
        {
            try
            {
                if (x == false)
                {
                    // The accepted socket replaces the listening one. The listener is closed at
                    // once because only one data connection is taken from it.
                    ISocket v = this._socket.EndAccept(e);
                    this._socket.Close();
                    this._socket = v;
                    this._ftp.wl(LogLevel.Info, "Info", "Data connection accepted from {0}.", this._socket.RemoteEndPoint);
                }
                else
                {
                    // On the reject path EndAccept is not called. Closing the listener ends the
                    // pending accept.
                    this._socket.Close();
                    this._ftp.wl(LogLevel.Info, "Info", "Data connection not accepted.");
                }
            }
            catch
            {
                // _socket is either the listening socket or, when the failure came after the swap,
                // the accepted one. Whichever it is gets closed before the exception propagates.
                this._socket.Close();
                throw;
            }
        }

        /// <summary>
        /// Returns last response received from the server on current command.
        /// </summary>
        public FtpResponse Response
        {
            get { return this._response; }
        }

        /// <summary>
        /// Sets last servers response.
        /// </summary>
        /// <param name="e">New response.</param>
        internal void SetResponse(FtpResponse e)
        {
            this._response = e;
        }

        /// <summary>
        /// Closes this data connection.
        /// </summary>
        /// <param name="e">Identifies close reason9.</param>
        internal void CloseConnection(Phase e)
        {
            // Makes closing idempotent. It also returns immediately for an object whose socket was
            // handed to a newer data connection.
            if (_disposed)
                return;

            #region Logging

            string id;
            switch (e)
            {
                case Phase.Closed:
                    id = "Control connection was closed, closing current data connection as well.";
                    break;
                case Phase.Protocol:
                // Both phases are logged with the same message.
                case Phase.ControlConnection:
                    id = "Control connection failed, closing current data connection.";
                    break;
                case Phase.Prefix:
                    id = "Unable to abort, closing data connection instead.";
                    break;
                case Phase.Initialization:
                    id = "Error while initializing data connection.";
                    break;
                case Phase.Reused:
                    id = "Closing currently open block mode data connection.";
                    break;
                case Phase.Premature:
                    id = "Premature server response while transfering data. Closing data connection.";
                    break;
                case Phase.Response:
                    id = "Unexpected server response while transfering data. Closing data connection.";
                    break;
                case Phase.Shutdown:
                    id = "Error received from the server while transfering data. Closing data connection.";
                    break;
                default:
                    id = "Closing data connection.";
                    break;
            }
            _ftp.wl(LogLevel.Info, "Info", id);

            #endregion

            try
            {
                // shutdown on data socket involves extra message handling, causing problems while it is still being use on other
                // thread (SocketError.NotSocket), so the close socket later while disposing

                // shutdown can cause problems with FTP servers that close the data socket automatically (needing shutdown would timeout)

                if (this._tls != null)
                {
                    // When TLS is active the TLS socket is closed rather than the raw socket it
                    // was built on.
                    this._tls.Close();
                }
                else if (this._socket != null)
                {
                    this._socket.Close();
                }
            }
            finally
            {
                // Set in finally so the object counts as closed even when Close throws, and a
                // second call never tries again.
                this._disposed = true;
            }
        }

        /// <summary>
        /// Releases all resources used by this data connection.
        /// </summary>
        /// <param name="disposing">True if IDispose.Dispose was called, false if this object is being destroyed by garbage collection.</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                // Sockets are closed only on explicit disposal, not from the finalizer.
                this.CloseConnection(Phase.Dispose);
            }
        }
    }


    /// <summary>
    /// Contains string constants used for creation of exceptions.
    /// </summary>
    internal class FtpMessages
    {
        /// <summary>
        /// Message texts for exceptions. Entries containing {0} are format strings and need exactly
        /// one argument when formatted.
        /// </summary>
        public const string NullProxyError = "Cannot set null proxy.";
        public const string OffsetCountRequired = "If 'offset' is specified, 'count' must be specified as well.";
        public const string UnknownListingType = "Unknown listing type.";
        public const string TwoServerPortsSpecified = "Two different server ports specified.";
        public const string ResponseTooLong = "FTP response is too long.";
        public const string InvalidResponseFormat = "Invalid FTP response ({0}).";
        public const string InvalidFtpCode = "Invalid FTP code.";
        public const string DisposedDuringOperation = "Ftp object was disposed while an operation was in progress.";
        public const string ObjectDisposed = "Ftp object was disposed.";
        public const string AbortTimeout = "Abort timeout exceeded.";
        public const string TimeoutExceeded = "Timeout exceeded.";
        public const string ActiveModeTimeout = "Timeout exceeded while waiting for server response. The server was probably unable to establish the active mode data connection.";
        public const string OperationAborted = "The operation was aborted.";
        public const string InvalidTransferType = "Invalid transfer type.";
        public const string InvalidItemType = "Invalid item type.";
        public const string InvalidItemFormat = "Invalid item format.";
        public const string InvalidProxyType = "Invalid proxy type.";
        public const string NonTcpControlChannel = "Unable to transfer data because the FTP control channel is running over a non-TCP socket.";
        public const string InvalidLocalPath = "Local path is not a file path or you do not have permission to access it.";
        public const string PrematureSuccessResponse = "Premature success response was received from the server even though the upload is still in progress.";
        public const string NotConnected = "Not connected to the server.";
        public const string AlreadyConnected = "Already connected to the server.";
        public const string CannotFlushControl = "Cannot flush control connection because the Ftp object is {0}.";
        public const string CommandResponsePending = "Cannot send command to the server because the response for previous one was not received.";
        public const string NoResponseExpected = "No response from the server is expected.";
        public const string AnotherOperationPending = "Another operation is pending.";
        public const string NotLocked = "Ftp object is not locked.";
        public const string InvalidTransferMode = "Invalid transfer type.";
        public const string UnparsableResponse = "Unable to parse server response to {0} command.";
        public const string UnclassifiableError = "Unclassifiable FTP error.";
        public const string ServerClosedConnection = "The server has closed the connection.";
        public const string ResponseReceiveError = "Error while receiving response from the server.";
        public const string RequestSendError = "Error while sending request to the server.";
        public const string DataTransferError = "Error while transferring data.";
        public const string SeekNotSupported = "This stream does not support seek operations.";
        public const string ReadNotSupported = "This stream does not support reading.";
        public const string WriteNotSupported = "This stream does not support writing.";
        public const string StreamClosed = "Stream is closed.";
        public const string RequestOperationNotSupported = "FtpWebRequest does not support {0}.";
        public const string UnsupportedVerbType = "Unsupported verb-type.";
        public const string VerbTypeCannotSendData = "Cannot send data with this verb-type.";
        public const string PropertyWhilePending = "Cannot set the property while operation is pending.";
        public const string OperationNotSupported = "The requested operation is not supported.";
        public const string NotLoggedOn = "Not logged on.";
        public const string UnsupportedBlockDescriptor = "Unsupported block descriptor.";
        public const string WelcomeTimeout = "Timeout exceeded while waiting for welcome message. Make sure you are connecting to an ordinary FTP or explicitly secured FTP/SSL server.";
        public const string ImplicitTlsConnectFailed = "Unable to connect to an ordinary FTP or explicitly secured FTP/SSL server using implicit FTP/SSL. Try using explicit security mode instead.";
        public const string TlsThroughProxyUnsupported = "TLS/SSL through FTP proxy is not possible.";
        public const string TlsNotInUse = "TLS/SSL is not currently in use.";
        public const string ReinitializeUnsupported = "Reinitialize is not supported by this server at this time.";
        public const string IncomingDataDuringUpload = "Incoming data detected during upload.";
        public const string ServerToServerUnsupported = "One or both servers do not support secure server-to-server transfers.";
        public const string SftpNotSupported = "Rebex FTP/SSL does not support SFTP/SSH protocol. Use Rebex SFTP or SSH component instead.";
        public const string CompactFrameworkUnsupported = "This version of Rebex FTP does not support .NET Compact Framework. Please use the CF version.";
        public const string SeekBeforeBeginning = "Cannot seek before the beginning of the file.";
        public const string FileExistenceUnknown = "It is not easily possible to determine whether a file or directory exists at this server. Multi-file operations will not work.";
        public const string TumbleweedNotDetected = "No Tumbleweed server detected.";
        public const string TumbleweedBugDetected = "Tumbleweed bug detected, cannot continue.";
    }
}
