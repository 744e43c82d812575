/*
 * Wraps one FTP data connection as a one-way Stream: FtpUploadStream writes file data to the
 * server and FtpDownloadStream reads it. The shared base class prepares or reuses the data socket,
 * connects it, listens and accepts on it, or upgrades it to TLS, and closes it while logging a
 * reason. In block mode each chunk carries a 3-byte header, so a connection can stay open after an
 * end-of-data block and be handed to the next stream. While data moves, both subclasses poll the
 * control connection through client.ytgjr and treat an early or error reply as a failure. On
 * Dispose the subclass apfha override finishes or aborts the transfer and reports the outcome
 * through client.orqas before CloseConnection runs.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Rebex;
using Rebex.Net;

namespace jmfbx
{
    /// <summary>
    /// Base for both transfer directions: it holds the data socket, an optional TLS wrapper,
    /// transfer mode and progress counters, and everything not specific to reading or writing.
    /// </summary>
    internal abstract class FtpDataStream : nyscj
    {
        /// <summary>
        /// Largest payload of one block-mode block. Write uses the same value as a literal, and
        /// PrepareSocket sizes blockBuffer to this plus the 3-byte header (16387).
        /// </summary>
        protected const int MaxBlockSize = 16384;

        /// <summary>
        /// Set once CloseConnection has run, or once a successor stream has taken over the sockets.
        /// While set, CloseConnection does nothing, so a socket now owned by another stream is not
        /// closed twice.
        /// </summary>
        protected bool closed;

        /// <summary>
        /// Not read here; it is passed unchanged to the client callbacks that report the end of the
        /// transfer.
        /// </summary>
        protected bool internalTransfer;

        protected Rebex.Net.Ftp client;

        /// <summary>
        /// The plain socket. When tlsSocket is set it wraps this socket, and all data must go
        /// through tlsSocket. EndAccept replaces the listening socket with the accepted one.
        /// </summary>
        protected Rebex.Net.ISocket dataSocket;

        /// <summary>
        /// The server reply to the transfer command, set through SetResponse. The download logic
        /// compares its Group, so it must be set before data is read.
        /// </summary>
        protected FtpResponse response;

        /// <summary>
        /// Bytes passed through the socket by this stream; the upload reports it plus startPosition
        /// as the final position.
        /// </summary>
        protected long bytesTransferred;

        protected string remotePath;

        protected long startPosition;

        protected string secondaryPath;

        protected FtpTransferMode transferMode;

        /// <summary>
        /// Compared with transferMode by PrepareSocket to decide whether the current socket can
        /// carry the next transfer.
        /// </summary>
        protected oiimf connectionMode;

        /// <summary>
        /// Environment.TickCount when a block-mode transfer last ended with an end-of-data block;
        /// PrepareSocket rejects a socket idle for 300000 ms or more.
        /// </summary>
        protected int lastActivityTick;

        /// <summary>
        /// Holds one 3-byte block header plus payload. It is allocated lazily in block mode and
        /// handed to successor streams together with the socket.
        /// </summary>
        protected byte[] blockBuffer;

        protected TlsSocket tlsSocket;

        /// <summary>
        /// Session returned by NegotiatedSession after UpgradeToTls; it stays null when the client
        /// settings say not to keep it.
        /// </summary>
        private TlsSession tlsSession;

        /// <summary>
        /// The base stream supports neither direction: FtpDownloadStream overrides Read and
        /// CanRead, and FtpUploadStream overrides Write and CanWrite.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException("This stream does not support reading.");
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException("This stream does not support writing.");
        }

        public override bool CanRead => false;

        public override bool CanWrite => false;

        /// <summary>
        /// Data arrives in order over a socket, so length, position and seeking are not available.
        /// </summary>
        public override bool CanSeek => false;

        public override long Length
        {
            get
            {
                throw new NotSupportedException("This stream does not support seek operations.");
            }
        }

        public override long Position
        {
            get
            {
                throw new NotSupportedException("This stream does not support seek operations.");
            }
            set
            {
                throw new NotSupportedException("This stream does not support seek operations.");
            }
        }

        public override void SetLength(long length)
        {
            throw new NotSupportedException("This stream does not support seek operations.");
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException("This stream does not support seek operations.");
        }

        /// <summary>
        /// Nothing is buffered here: the upload sends each chunk at once through SendData.
        /// </summary>
        public override void Flush()
        {
        }

        /// <summary>
        /// Returns true when the existing connected socket can be reused as is. Otherwise it closes
        /// any old socket, stores the new mode, creates a fresh socket and returns false, and the
        /// caller must then connect or listen on it.
        /// </summary>
        public bool PrepareSocket(FtpTransferMode mode, oiimf dataConnectionMode, IPAddress address)
        {
            // Reuse is possible only in block mode with an unchanged mode and connection mode. For
            // example, a block-mode socket last used 120000 ms ago and still connected is reused,
            // but one idle for 300000 ms or more is replaced.
            if (transferMode == mode && connectionMode == dataConnectionMode && transferMode == FtpTransferMode.Block)
            {
                // Integer subtraction of two TickCount values gives the elapsed milliseconds even
                // when the counter has wrapped between them.
                int elapsed = Environment.TickCount - lastActivityTick;
                if (dataSocket.Connected && elapsed < 300000)
                {
                    return true;
                }
            }
            // The TLS socket wraps dataSocket, so it is closed instead, and both references are
            // cleared.
            if (tlsSocket != null)
            {
                tlsSocket.Close();
                tlsSocket = null;
                dataSocket = null;
            }
            else if (dataSocket != null)
            {
                dataSocket.Close();
                dataSocket = null;
            }
            transferMode = mode;
            connectionMode = dataConnectionMode;
            // client.wplqc builds the new socket from the client's data port range and the given
            // address; the client timeout is then copied to it.
            dataSocket = client.wplqc(client.DataPortRange, address);
            dataSocket.Timeout = client.Timeout;
            // Larger buffers are applied only when the socket is a ProxySocket: 262144 bytes for
            // sending and 4194304 bytes for receiving.
            if (client.Settings.UseLargeBuffers)
            {
                ProxySocket proxySocket = dataSocket as ProxySocket;
                if (proxySocket != null)
                {
                    proxySocket.SendBufferSize = 262144;
                    proxySocket.ReceiveBufferSize = 4194304;
                }
            }
            // 16387 is one 16384-byte payload plus the 3-byte block header. An existing buffer,
            // possibly inherited from a previous stream, is kept.
            if (transferMode == FtpTransferMode.Block && blockBuffer == null)
            {
                blockBuffer = new byte[16387];
            }
            return false;
        }

        /// <summary>
        /// When the previous stream's socket is still connected, this stream takes it over together
        /// with its TLS wrapper, mode, block buffer and idle time, so a block-mode connection can
        /// be reused.
        /// </summary>
        public FtpDataStream(bool internalTransfer, Rebex.Net.Ftp client, FtpDataStream previous, string remotePath, long startPosition, string secondaryPath)
        {
            this.client = client;
            this.internalTransfer = internalTransfer;
            if (previous != null)
            {
                if (previous.dataSocket != null && previous.dataSocket.Connected)
                {
                    lastActivityTick = previous.lastActivityTick;
                    transferMode = previous.transferMode;
                    blockBuffer = previous.blockBuffer;
                    connectionMode = previous.connectionMode;
                    dataSocket = previous.dataSocket;
                    // The previous stream loses its references and is marked closed, so disposing
                    // it later cannot close the socket that now belongs to this stream.
                    previous.dataSocket = null;
                    tlsSocket = previous.tlsSocket;
                    previous.tlsSocket = null;
                    previous.closed = true;
                }
                else
                {
                    // A previous stream with a socket that is not connected is simply closed, and
                    // this stream starts without a socket.
                    previous.CloseConnection(zxhrf.rdsdx);
                }
            }
            this.remotePath = remotePath;
            this.startPosition = startPosition;
            this.secondaryPath = secondaryPath;
        }

        public TlsSession NegotiatedSession => tlsSession;

        /// <summary>
        /// Wraps dataSocket in a TlsSocket and negotiates at once, so it must be called after the
        /// data connection is established. Afterwards every send and receive goes through
        /// tlsSocket.
        /// </summary>
        public virtual void UpgradeToTls(TlsParameters parameters, TlsSession session, FtpTransferState state, bool delayOnClose)
        {
            client.iixxs(LogLevel.Info, "Info", "Upgrading data connection to {0}.", parameters.hhspt());
            bool side = parameters.mfumz;
            tlsSocket = new TlsSocket(dataSocket, side, mklli.lhkms);
            tlsSocket.Parameters = parameters;
            // The control connection's session is offered for reuse only when bit 1 of the options
            // is clear and the SslReuseSessions setting is on.
            if (((int)parameters.Options & 1) == 0 && client.Settings.SslReuseSessions)
            {
                tlsSocket.Parameters.Session = session;
            }
            bool keepSession = true;
            // Settings depend on client.dallv: one value adds option flag 4096, another drops the
            // negotiated session when client.rrmwo is 20 or less.
            switch (client.dallv)
            {
                case xnfwd.exthh:
                    tlsSocket.Parameters.Options |= (TlsOptions)4096;
                    break;
                case xnfwd.oihae:
                    if (client.rrmwo <= 20)
                    {
                        keepSession = false;
                    }
                    break;
            }
            tlsSocket.Timeout = client.Timeout;
            tlsSocket.LogWriter = client.qvaxn.uyxan("Data connection: ");
            try
            {
                tlsSocket.Negotiate();
                if (keepSession)
                {
                    tlsSession = tlsSocket.Session;
                }
                else
                {
                    tlsSession = null;
                }
            }
            catch
            {
                tlsSocket.Close();
                tlsSocket = null;
                throw;
            }
            client.iixxs(LogLevel.Info, "Info", "Data connection upgraded to {0}.", TlsCipher.edjyx(tlsSocket.Cipher.Protocol));
        }

        /// <summary>
        /// Blocks until the async operation completes, calling client.faqnt between sleeps of
        /// sleepInterval milliseconds.
        /// </summary>
        protected void WaitForCompletion(IAsyncResult asyncResult, int sleepInterval)
        {
            while (!asyncResult.IsCompleted)
            {
                client.faqnt();
                Thread.Sleep(sleepInterval);
            }
        }

        /// <summary>
        /// Connects dataSocket to the server for passive mode. The socket must already exist from
        /// PrepareSocket.
        /// </summary>
        public void ConnectTo(IPEndPoint endPoint)
        {
            client.iixxs(LogLevel.Info, "Info", "Establishing data connection to {0}.", (endPoint.Address != IPAddress.None) ? endPoint.ToString() : ("'" + client.ServerName + "'"));
            client.rdhcp();
            try
            {
                dataSocket.Timeout = client.Timeout;
                // IPAddress.None marks an unusable address; the connection then goes to the
                // control connection's server name at the given port.
                if (endPoint.Address != IPAddress.None)
                {
                    dataSocket.Connect(endPoint);
                }
                else
                {
                    dataSocket.Connect(client.ServerName, endPoint.Port);
                }
            }
            catch (ProxySocketException ex)
            {
                dataSocket.Close();
                throw new FtpException(ex.Message, ex, FtpExceptionStatus.ConnectFailure);
            }
            catch
            {
                dataSocket.Close();
                throw;
            }
            client.iixxs(LogLevel.Info, "Info", "Established data connection from {0}.", dataSocket.LocalEndPoint);
        }

        /// <summary>
        /// Active mode: starts listening, tied to the control socket, and returns the local
        /// endpoint to announce to the server. It needs a socket that implements ISocketExt.
        /// </summary>
        public EndPoint Listen(ISocket controlSocket)
        {
            ISocketExt socket = dataSocket as ISocketExt;
            if (socket == null)
            {
                throw new FtpException("Active mode not supported on this socket type.", FtpExceptionStatus.OperationFailure);
            }
            client.rdhcp();
            IAsyncResult asyncResult = socket.BeginListen(controlSocket, null, null);
            EndPoint result;
            bool completed = false;
            try
            {
                // The begin/end pair is driven by polling with 1 ms sleeps and client.faqnt calls
                // rather than by a callback.
                WaitForCompletion(asyncResult, 1);
                completed = true;
                result = socket.EndListen(asyncResult);
            }
            catch (Exception ex)
            {
                ((ISocket)socket).Close();
                // When the wait itself failed, EndListen is still called so the pending operation
                // is ended, and its own errors are ignored.
                if (!completed)
                {
                    try
                    {
                        socket.EndListen(asyncResult);
                    }
                    catch
                    {
                    }
                }

                // Proxy errors are turned into ConnectFailure exceptions; other exceptions
                // propagate unchanged.
                if (ex is ProxySocketException)
                {
                    throw new FtpException(ex.Message, ex, FtpExceptionStatus.ConnectFailure);
                }
                throw;
            }
            client.iixxs(LogLevel.Info, "Info", "Listening for data connection at {0}.", result);
            return result;
        }

        /// <summary>
        /// Starts accepting the server's incoming data connection on the socket that Listen set up;
        /// EndAccept must be called with the result.
        /// </summary>
        public IAsyncResult BeginAccept()
        {
            ISocketExt socket = dataSocket as ISocketExt;
            if (socket == null)
            {
                throw new FtpException("Active mode not supported on this socket type.", FtpExceptionStatus.OperationFailure);
            }
            return socket.BeginAccept(null, null);
        }

        /// <summary>
        /// With cancel set, the listening socket is closed and nothing is accepted. Otherwise
        /// dataSocket becomes the accepted connection. Any error closes dataSocket and is rethrown.
        /// </summary>
        public void EndAccept(IAsyncResult asyncResult, bool cancel)
        {
            ISocketExt socket = dataSocket as ISocketExt;
            if (socket == null)
            {
                throw new FtpException("Active mode not supported on this socket type.", FtpExceptionStatus.OperationFailure);
            }
            try
            {
                if (cancel)
                {
                    dataSocket.Close();
                    client.kgzgi(LogLevel.Info, "Info", "Data connection not accepted.");
                }
                else
                {
                    ISocket accepted = socket.EndAccept(asyncResult);
                    dataSocket = accepted;
                    client.iixxs(LogLevel.Info, "Info", "Accepted data connection from {0}.", accepted.RemoteEndPoint);
                }
            }
            catch
            {
                dataSocket.Close();
                throw;
            }
        }

        /// <summary>
        /// Active mode needs both the data and the control socket to implement ISocketExt; this
        /// returns true if either does not.
        /// </summary>
        internal bool IsActiveModeUnsupported(ISocket controlSocket)
        {
            return !(dataSocket is ISocketExt) || !(controlSocket is ISocketExt);
        }

        public FtpResponse Response => response;

        /// <summary>
        /// Stores the server's reply to the transfer command; the download's CheckServerResponse
        /// compares new replies with it.
        /// </summary>
        internal void SetResponse(FtpResponse value)
        {
            response = value;
        }

        /// <summary>
        /// Idempotent: the first call logs a message chosen by the reason, closes the TLS wrapper
        /// if present or else the plain socket, and marks the stream closed. Later calls return at
        /// once.
        /// </summary>
        internal void CloseConnection(zxhrf reason)
        {
            if (closed)
            {
                return;
            }
            string format;
            switch (reason)
            {
                case zxhrf.dgtmg:
                    format = "Control connection was closed, closing current data connection as well.";
                    break;
                case zxhrf.bfqvo:
                case zxhrf.phdma:
                    format = "Control connection failed, closing current data connection.";
                    break;
                case zxhrf.gxjvt:
                    format = "Unable to abort, closing data connection instead.";
                    break;
                case zxhrf.ohirk:
                    format = "Error while initializing data connection.";
                    break;
                case zxhrf.rdsdx:
                    format = "Closing currently open block mode data connection.";
                    break;
                case zxhrf.oyzue:
                    format = "Premature server response while transfering data. Closing data connection.";
                    break;
                case zxhrf.jguxi:
                    format = "Unexpected server response while transfering data. Closing data connection.";
                    break;
                case zxhrf.gqacr:
                    format = "Error received from the server while transfering data. Closing data connection.";
                    break;
                case zxhrf.uweck:
                    format = "Transfer aborted.";
                    break;
                default:
                    format = "Closing data connection.";
                    break;
            }
            client.kgzgi(LogLevel.Info, "Info", format);
            try
            {
                // The socket references are kept, so a later null check on dataSocket still
                // succeeds after this close.
                if (tlsSocket != null)
                {
                    tlsSocket.Close();
                }
                else if (dataSocket != null)
                {
                    dataSocket.Close();
                }
            }
            finally
            {
                // Set in finally so a Close that throws still prevents further close attempts.
                closed = true;
            }
        }

        /// <summary>
        /// apfha runs first so the subclass can finish or abort the transfer and report it while
        /// the socket is still open. If apfha already closed the stream, the CloseConnection call
        /// here does nothing; otherwise it logs the default message.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                apfha();
                CloseConnection(zxhrf.iyhcc);
            }
        }
    }
    /// <summary>
    /// Writes file data to the data connection, in stream mode directly or in block mode framed as
    /// 3-byte-header blocks, checking between writes for an early server reply.
    /// </summary>
    internal class FtpUploadStream : FtpDataStream
    {
        /// <summary>
        /// Taken from UpgradeToTls during an upload; when set, closing waits 500 ms before shutting
        /// the connection.
        /// </summary>
        private bool delayOnClose;

        /// <summary>
        /// Set once the end of the upload has been reported to client.orqas, so apfha does not
        /// report it twice.
        /// </summary>
        private bool finished;

        /// <summary>
        /// TickCount of the last control-connection check; it limits how often Write polls for a
        /// server reply.
        /// </summary>
        private int lastResponseCheckTick;

        public FtpUploadStream(bool internalTransfer, Rebex.Net.Ftp client, FtpDataStream previous, string remotePath, long startPosition, string secondaryPath)
            : base(internalTransfer, client, previous, remotePath, startPosition, secondaryPath)
        {
        }

        public override bool CanWrite
        {
            get
            {
                return true;
            }
        }

        public override void UpgradeToTls(TlsParameters parameters, TlsSession session, FtpTransferState state, bool delayOnClose)
        {
            base.UpgradeToTls(parameters, session, state, delayOnClose);
            // For one client.dallv value, option flag 8192 is added after negotiation when the
            // cipher protocol value is 770.
            if (client.dallv == xnfwd.qxtbl && (int)tlsSocket.Cipher.Protocol == 770)
            {
                tlsSocket.Parameters.Options |= (TlsOptions)8192;
            }
            // Only during an upload do the delay setting and these client-specific steps apply:
            // for one dallv value an empty TLS send, and for another a 500 ms pause.
            if (state == FtpTransferState.Uploading)
            {
                this.delayOnClose = delayOnClose;
                switch (client.dallv)
                {
                    case xnfwd.lzqnx:
                        tlsSocket.Send(new byte[0]);
                        break;
                    case xnfwd.ctvfi:
                        Thread.Sleep(500);
                        break;
                }
            }
        }

        /// <summary>
        /// Sends bytes through the TLS wrapper if present, otherwise through the plain socket, and
        /// adds count to bytesTransferred. A null dataSocket means the stream was already closed.
        /// </summary>
        private void SendData(byte[] buffer, int offset, int count)
        {
            if (dataSocket == null)
            {
                throw new ObjectDisposedException("FtpStream");
            }
            try
            {
                if (tlsSocket != null)
                {
                    // Over TLS, readable incoming data is read and logged before sending. When the
                    // receive fills all 1024 bytes, the upload fails, because the server keeps
                    // sending during an upload.
                    if (dataSocket.Poll(0, SocketSelectMode.SelectRead) && tlsSocket.Poll(1, SocketSelectMode.SelectRead))
                    {
                        byte[] incoming = new byte[1024];
                        int received = tlsSocket.Receive(incoming, 0, incoming.Length, SocketFlags.None);
                        if (received > 0)
                        {
                            client.fdymn(LogLevel.Info, "Info", "Received unexpected data from data channel while uploading:", incoming, 0, received);
                            if (received >= 1024)
                            {
                                throw new FtpException("Incoming data detected during upload.", FtpExceptionStatus.SocketError);
                            }
                        }
                    }
                    tlsSocket.Send(buffer, offset, count, SocketFlags.None);
                }
                else
                {
                    dataSocket.Send(buffer, offset, count, SocketFlags.None);
                }
                // For a block, count includes the 3 header bytes, so those bytes are counted here
                // as well.
                bytesTransferred += count;
                client.rdhcp();
            }
            catch (SocketException ex)
            {
                int errorCode = ppuqb.ftmlr(ex);
                // For socket error codes 10054 and 10053 the connection is treated as closed: the
                // socket is dropped, the upload is marked finished and reported through
                // client.orqas with true, and the exception is swallowed.
                if (errorCode == 10054 || errorCode == 10053)
                {
                    client.iixxs(LogLevel.Info, "Info", "Data connection closed: {0}", ex);
                    dataSocket.Close();
                    dataSocket = null;
                    finished = true;
                    // The next SendData call then finds dataSocket null and throws
                    // ObjectDisposedException.
                    client.orqas(this, response, remotePath, bytesTransferred + startPosition, secondaryPath, true, internalTransfer);
                }
                else
                {
                    // Any other socket error drops the socket and propagates to Write.
                    dataSocket.Close();
                    dataSocket = null;
                    throw;
                }
            }
        }

        /// <summary>
        /// Polls the control connection for a reply through client.ytgjr, at most once per
        /// client.Settings.fddkv milliseconds. Any reply while data is still being sent ends the
        /// upload with an exception.
        /// </summary>
        private void CheckServerResponse()
        {
            int now = Environment.TickCount;
            int elapsed = now - lastResponseCheckTick;
            // A negative difference, such as TickCount wrapping or the first call with a large
            // counter value, forces a check instead of waiting.
            if (elapsed < 0 || elapsed > client.Settings.fddkv)
            {
                lastResponseCheckTick = now;
                FtpResponse serverResponse = client.ytgjr(true);
                if (serverResponse != null)
                {
                    CloseConnection(zxhrf.oyzue);
                    // A group 2 reply means the server reported completion before the upload
                    // finished; it gets its own message, and other replies are raised as they are.
                    if (serverResponse.Group == 2)
                    {
                        throw new FtpException("Premature success response was received from the server even though the upload is still in progress.", FtpExceptionStatus.OperationFailure);
                    }
                    throw new FtpException(serverResponse);
                }
            }
        }

        /// <summary>
        /// After the argument checks it sends the data at once. In block mode it cuts the data into
        /// blocks and checks for a server reply after each block; in stream mode it sends
        /// everything in one call and checks once.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer", "Buffer cannot be null.");
            }
            if (offset < 0)
            {
                throw mspvn.niftn("offset", offset, "Argument is out of range of valid values.");
            }
            if (count < 0)
            {
                throw mspvn.niftn("count", count, "Argument is out of range of valid values.");
            }
            if (buffer.Length - offset < count)
            {
                throw new ArgumentException("Invalid offset.", "offset");
            }
            try
            {
                if (transferMode == FtpTransferMode.Block)
                {
                    while (count > 0)
                    {
                        // Example: count 40000 gives blocks of 16384, 16384 and 7232 bytes. The
                        // last header is 0, 28, 64, because 28*256+64 = 7232. A zero count in
                        // block mode sends nothing.
                        int chunk = Math.Min(count, 16384);
                        // Header byte 0 is the descriptor: 0 for a data block. Bytes 1 and 2 give
                        // the payload length, high byte first.
                        blockBuffer[0] = 0;
                        blockBuffer[1] = (byte)(chunk >> 8 & 0xFF);
                        blockBuffer[2] = (byte)(chunk & 0xFF);
                        Array.Copy(buffer, offset, blockBuffer, 3, chunk);
                        SendData(blockBuffer, 0, chunk + 3);
                        client.iixxs(LogLevel.Debug, "Info", "Sent {0} bytes of data through data connection.", chunk + 3);
                        count -= chunk;
                        offset += chunk;
                        // Checking after every block lets an error reply stop a large write early
                        // rather than only after all data is sent.
                        CheckServerResponse();
                    }
                }
                else
                {
                    SendData(buffer, offset, count);
                    client.iixxs(LogLevel.Debug, "Info", "Sent {0} bytes of data through data connection.", count);
                    CheckServerResponse();
                }
            }
            catch (Exception arg)
            {
                client.iixxs(LogLevel.Error, "Info", "Error while writing data: {0}", arg);
                throw;
            }
        }

        /// <summary>
        /// Ends the upload on Dispose. In block mode it sends the end-of-data block and leaves the
        /// socket open for reuse. In stream mode it shuts down and closes the connection. Either
        /// way the finally block reports the final position through client.orqas.
        /// </summary>
        protected override void apfha()
        {
            base.apfha();
            // The upload was already reported, for example after the connection-closed path in
            // SendData, so nothing more is sent.
            if (finished)
            {
                return;
            }
            client.kgzgi(LogLevel.Info, "Info", "Closing uploading data connection.");
            try
            {
                try
                {
                    if (transferMode == FtpTransferMode.Block)
                    {
                        // Descriptor 64 with length 0 marks the end of data. Returning inside the
                        // try still runs the finally, so the transfer is reported, but the socket
                        // is not closed and the closing log message is skipped.
                        blockBuffer[0] = 64;
                        blockBuffer[1] = 0;
                        blockBuffer[2] = 0;
                        SendData(blockBuffer, 0, 3);
                        // This timestamp lets PrepareSocket reuse the socket for the next
                        // block-mode transfer within 300000 ms.
                        lastActivityTick = Environment.TickCount;
                        finished = true;
                        return;
                    }
                    try
                    {
                        if (tlsSocket != null)
                        {
                            // For protocol values above 771, the TLS send side is shut down, and
                            // unless EnableStrictTransferShutdown is false, the code waits up to 5
                            // seconds (5000000 microseconds) for the server's answer, logging only
                            // if none arrives.
                            if ((int)tlsSocket.Cipher.Protocol > 771)
                            {
                                tlsSocket.Shutdown(SocketShutdown.Send);
                                if (client.Settings.EnableStrictTransferShutdown.GetValueOrDefault(true) && !tlsSocket.Poll(5000000, SocketSelectMode.SelectRead))
                                {
                                    client.kgzgi(LogLevel.Info, "Info", "Data connection shutdown not acknowledged by the server yet.");
                                }
                            }
                            else if (client.dallv == xnfwd.lzqnx)
                            {
                                tlsSocket.Send(new byte[0]);
                            }
                        }
                        // The 500 ms pause comes from the delayOnClose value given to UpgradeToTls
                        // for uploads.
                        if (delayOnClose)
                        {
                            Thread.Sleep(500);
                        }
                        // A plain socket gets a send-side shutdown; errors from any of these
                        // shutdown steps are logged at debug level and ignored.
                        if (tlsSocket == null && dataSocket != null)
                        {
                            dataSocket.Shutdown(SocketShutdown.Send);
                        }
                    }
                    catch (Exception arg)
                    {
                        client.iixxs(LogLevel.Debug, "Info", "Error while closing data connection: {0}", arg);
                    }
                    // Both references are cleared and closed is set, so the later CloseConnection
                    // from Dispose does nothing.
                    if (tlsSocket != null)
                    {
                        tlsSocket.Close();
                        tlsSocket = null;
                        dataSocket = null;
                    }
                    else if (dataSocket != null)
                    {
                        dataSocket.Close();
                        dataSocket = null;
                    }
                    closed = true;
                }
                finally
                {
                    finished = true;
                    // The false argument here differs from the true passed when SendData found the
                    // connection closed.
                    client.orqas(this, response, remotePath, bytesTransferred + startPosition, secondaryPath, false, internalTransfer);
                }
                client.kgzgi(LogLevel.Info, "Info", "Data connection closed.");
            }
            catch (Exception arg2)
            {
                client.iixxs(LogLevel.Error, "Info", "Error while closing data connection: {0}", arg2);
                throw;
            }
        }
    }

    /// <summary>
    /// Reads file data from the data connection. It watches the control connection for replies
    /// while waiting and decodes block headers in block mode. On Dispose it either completes the
    /// transfer or asks the client to abort it.
    /// </summary>
    internal class FtpDownloadStream : FtpDataStream
    {
        /// <summary>
        /// Set when the stream or block data has ended; later reads return 0 and closing keeps a
        /// block-mode socket for reuse.
        /// </summary>
        private bool endOfData;

        private bool finished;

        /// <summary>
        /// Set when a read failed and closed the socket; closing then takes the failure path of the
        /// client instead of an abort.
        /// </summary>
        private bool failed;

        /// <summary>
        /// Payload bytes still due from the current block; 0 means the next read starts with a
        /// 3-byte header.
        /// </summary>
        private int blockRemaining;

        private int lastResponseCheckTick;

        /// <summary>
        /// Set by EnableAbortResponse; during an abort, closing then goes on with a substitute 126
        /// reply instead of returning early.
        /// </summary>
        private bool reportAbort;

        public FtpDownloadStream(bool internalTransfer, Rebex.Net.Ftp client, FtpDataStream previous, string remotePath, long startPosition)
            : base(internalTransfer, client, previous, remotePath, startPosition, null)
        {
        }

        public override bool CanRead
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Needs response to be set. If the current reply is not in group 1, any further reply is
        /// unexpected and fails. Otherwise the new reply replaces it, and only group 1 or 2 replies
        /// let the download go on.
        /// </summary>
        private void CheckServerResponse()
        {
            FtpResponse ftpResponse = client.ytgjr(true);
            if (ftpResponse != null)
            {
                if (response.Group != 1)
                {
                    response = ftpResponse;
                    CloseConnection(zxhrf.jguxi);
                    throw new FtpException(response);
                }
                response = ftpResponse;
                if (response.Group != 1 && response.Group != 2)
                {
                    CloseConnection(zxhrf.gqacr);
                    throw new FtpException(response);
                }
            }
        }

        /// <summary>
        /// Returns up to count bytes, or 0 at the end of data. It first waits for readable data
        /// while checking the control connection, then reads a block header if one is due, then
        /// receives the payload. Any failure closes the socket and marks the stream failed.
        /// </summary>
        internal int ReadData(byte[] buffer, int offset, int count)
        {
            try
            {
                if (dataSocket == null)
                {
                    throw new ObjectDisposedException("FtpStream");
                }
                if (endOfData)
                {
                    return 0;
                }
                // Polling uses the TLS wrapper when present, so data already buffered by TLS
                // counts as readable.
                ISocket socket = dataSocket;
                if (tlsSocket != null)
                {
                    socket = tlsSocket;
                }
                client.kgzgi(LogLevel.Debug, "Info", "Checking incoming data.");
                int now = client.rdhcp();
                int elapsed = now - lastResponseCheckTick;
                // The control connection is checked before waiting when more than 5000 ms have
                // passed, using the time returned by client.rdhcp. A negative difference also
                // forces a check.
                if (elapsed < 0 || elapsed > 5000)
                {
                    lastResponseCheckTick = now;
                    CheckServerResponse();
                }
                // Waits in one-second polls, and during each idle second checks for a server reply
                // and calls client.faqnt, so an error reply ends a stalled download.
                while (!socket.Poll(1000000, SocketSelectMode.SelectRead))
                {
                    CheckServerResponse();
                    client.faqnt();
                }
                if (transferMode == FtpTransferMode.Block)
                {
                    if (blockRemaining == 0)
                    {
                        // The header may arrive in pieces, so the receive loop continues until all
                        // 3 bytes are in. A zero-byte receive before that is treated as a protocol
                        // violation.
                        byte[] header = new byte[3];
                        int remaining = header.Length;
                        do
                        {
                            int received = ((tlsSocket != null) ? tlsSocket : dataSocket).Receive(header, header.Length - remaining, remaining, SocketFlags.None);
                            if (received == 0)
                            {
                                throw new FtpException("Unsupported block descriptor.", FtpExceptionStatus.ServerProtocolViolation);
                            }
                            remaining -= received;
                        }
                        while (remaining > 0);
                        int descriptor = header[0];
                        // Example: header bytes 0, 64, 0 give a data block of 64*256+0 = 16384
                        // bytes.
                        blockRemaining = header[1] * 256 + header[2];
                        // Only descriptor 0 (data) and 64 (end of data) are accepted; end of data
                        // records the time for socket reuse and returns 0.
                        switch (descriptor)
                        {
                            default:
                                throw new FtpException("Unsupported block descriptor.", FtpExceptionStatus.ServerProtocolViolation);
                            case 64:
                                endOfData = true;
                                lastActivityTick = Environment.TickCount;
                                return 0;
                            case 0:
                                break;
                        }
                    }
                    // A read never crosses a block boundary, so the next header is not taken as
                    // data.
                    count = Math.Min(blockRemaining, count);
                }
                count = ((tlsSocket != null) ? tlsSocket : dataSocket).Receive(buffer, offset, count, SocketFlags.None);
                if (count > 0)
                {
                    client.iixxs(LogLevel.Debug, "Info", "Received {0} bytes of data through data connection.", count);
                }
                if (transferMode == FtpTransferMode.Block)
                {
                    blockRemaining -= count;
                }
                bytesTransferred += count;
                // A zero-byte receive ends the stream. For TLS stream-mode transfers with a
                // protocol value above 771, and unless EnableStrictTransferShutdown is false, the
                // TLS send side is then shut down.
                if (count == 0)
                {
                    client.iixxs(LogLevel.Info, "Info", "Data transfer ended. {0} bytes transferred.", bytesTransferred);
                    endOfData = true;
                    if (tlsSocket != null && transferMode != FtpTransferMode.Block && (int)tlsSocket.Cipher.Protocol > 771 && client.Settings.EnableStrictTransferShutdown.GetValueOrDefault(true))
                    {
                        tlsSocket.Shutdown(SocketShutdown.Send);
                    }
                }
                return count;
            }
            catch
            {
                // The socket is closed but not cleared, so closing goes through the failure path
                // chosen by the failed flag.
                if (dataSocket != null)
                {
                    failed = true;
                    dataSocket.Close();
                }
                throw;
            }
        }

        /// <summary>
        /// Checks the arguments, returns 0 for a zero count without touching the socket, and
        /// otherwise delegates to ReadData, logging errors before rethrowing.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer", "Buffer cannot be null.");
            }
            if (offset < 0)
            {
                throw mspvn.niftn("offset", offset, "Argument is out of range of valid values.");
            }
            if (count < 0)
            {
                throw mspvn.niftn("count", count, "Argument is out of range of valid values.");
            }
            if (buffer.Length - offset < count)
            {
                throw new ArgumentException("Invalid offset.");
            }
            if (count == 0)
            {
                return 0;
            }
            try
            {
                return ReadData(buffer, offset, count);
            }
            catch (Exception arg)
            {
                client.iixxs(LogLevel.Error, "Info", "Error while reading data: {0}", arg);
                throw;
            }
        }

        /// <summary>
        /// Makes apfha continue an abort with a substitute 126 Aborting reply and the normal close
        /// and report steps, instead of returning early.
        /// </summary>
        internal void EnableAbortResponse()
        {
            reportAbort = true;
        }

        /// <summary>
        /// Ends the download on Dispose. When the data has not ended and the reply is still
        /// preliminary (group 1), it first has the client abort the transfer, or handle the failure
        /// if a read failed. It then either closes at once or finishes normally.
        /// </summary>
        protected override void apfha()
        {
            base.apfha();
            if (finished)
            {
                return;
            }
            FtpResponse ftpResponse = response;
            try
            {
                if (!endOfData && ftpResponse.Group == 1)
                {
                    if (!failed)
                    {
                        client.kgzgi(LogLevel.Info, "Info", "Aborting downloading data connection.");
                        client.ydazl(this, bytesTransferred, internalTransfer);
                    }
                    else
                    {
                        client.kgzgi(LogLevel.Info, "Info", "Data connection failed.");
                        client.gfhhr(internalTransfer);
                    }
                    if (reportAbort)
                    {
                        // The substitute reply is what the finally block later passes to
                        // client.orqas in place of the stored response.
                        ftpResponse = new FtpResponse(126, "Aborting", "126 Aborting");
                    }
                    else
                    {
                        // Switching to stream mode means PrepareSocket will not reuse this socket.
                        // This early return closes through CloseConnection and does not call
                        // client.orqas.
                        transferMode = FtpTransferMode.Stream;
                        finished = true;
                        CloseConnection(zxhrf.uweck);
                        return;
                    }
                }
                client.kgzgi(LogLevel.Info, "Info", "Closing downloading data connection.");
                try
                {
                    if (transferMode == FtpTransferMode.Block)
                    {
                        // A fully read block-mode transfer leaves the socket open for the next
                        // transfer; the finally block still reports it.
                        if (endOfData)
                        {
                            finished = true;
                            return;
                        }
                        // An unfinished block-mode transfer cannot leave the socket in a known
                        // state, so it is closed as in stream mode and is no longer eligible for
                        // reuse.
                        transferMode = FtpTransferMode.Stream;
                    }
                    try
                    {
                        // Only a plain socket gets a shutdown of both directions; errors are
                        // logged at debug level and ignored before the close.
                        if (tlsSocket == null && dataSocket != null)
                        {
                            dataSocket.Shutdown(SocketShutdown.Both);
                        }
                    }
                    catch (Exception arg)
                    {
                        client.iixxs(LogLevel.Debug, "Info", "Error while closing data connection: {0}", arg);
                    }
                    if (tlsSocket != null)
                    {
                        tlsSocket.Close();
                        tlsSocket = null;
                        dataSocket = null;
                        closed = true;
                    }
                    else if (dataSocket != null)
                    {
                        dataSocket.Close();
                        dataSocket = null;
                        closed = true;
                    }
                }
                finally
                {
                    finished = true;
                    // The download reports position 0 and the reply in effect, either the stored
                    // response or the substitute 126 reply.
                    client.orqas(this, ftpResponse, remotePath, 0L, secondaryPath, false, internalTransfer);
                }
                client.kgzgi(LogLevel.Info, "Info", "Data connection closed.");
            }
            catch (Exception arg2)
            {
                client.iixxs(LogLevel.Error, "Info", "Error while closing data connection: {0}", arg2);
                throw;
            }
        }
    }
    /// <summary>
    /// Message texts used by the FTP classes. The stream classes above pass the same texts as
    /// literal strings, so editing a constant here does not change those messages.
    /// </summary>
    internal class FtpMessages
    {

        public const string NullProxy = "Cannot set null proxy.";

        public const string OffsetWithoutCount = "If 'offset' is specified, 'count' must be specified as well.";

        public const string UnknownListingType = "Unknown listing type.";

        public const string DifferentServerPorts = "Two different server ports specified.";

        public const string ResponseTooLong = "FTP response is too long.";

        public const string InvalidResponse = "Invalid FTP response ({0}).";

        public const string InvalidCode = "Invalid FTP code.";

        public const string DisposedDuringOperation = "Ftp object was disposed while an operation was in progress.";

        public const string ObjectDisposed = "Ftp object was disposed.";

        public const string AbortTimeout = "Abort timeout exceeded.";

        public const string Timeout = "Timeout exceeded.";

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

        public const string CannotRestoreDirectory = "Cannot change working directory back to the original location.";

        public const string CannotFlush = "Cannot flush control connection because the Ftp object is {0}.";

        public const string PreviousResponsePending = "Cannot send command to the server because the response for previous one was not received.";

        public const string NoResponseExpected = "No response from the server is expected.";

        public const string UnsolicitedResponse = "Received unsolicited response.";

        public const string OperationPending = "Another operation is pending.";

        public const string NotLocked = "Ftp object is not locked.";

        /// <summary>
        /// Holds the same text as InvalidTransferType.
        /// </summary>
        public const string InvalidTransferTypeAlt = "Invalid transfer type.";

        public const string UnparsableResponse = "Unable to parse server response to {0} command.";

        public const string UnclassifiableError = "Unclassifiable FTP error.";

        public const string ServerClosedConnection = "The server has closed the connection.";

        public const string ReceiveError = "Error while receiving response from the server.";

        public const string SendError = "Error while sending request to the server.";

        public const string TransferError = "Error while transferring data.";

        public const string SeekNotSupported = "This stream does not support seek operations.";

        public const string ReadNotSupported = "This stream does not support reading.";

        public const string WriteNotSupported = "This stream does not support writing.";

        public const string StreamClosed = "Stream is closed.";

        public const string WebRequestNotSupported = "FtpWebRequest does not support {0}.";

        public const string UnsupportedVerb = "Unsupported verb-type.";

        public const string CannotSendWithVerb = "Cannot send data with this verb-type.";

        public const string OperationPendingProperty = "Cannot set the property while operation is pending.";

        public const string OperationNotSupported = "The requested operation is not supported.";

        public const string NotLoggedOn = "Not logged on.";

        public const string UnsupportedBlockDescriptor = "Unsupported block descriptor.";

        public const string WelcomeTimeout = "Timeout exceeded while waiting for welcome message. Make sure you are connecting to an ordinary FTP or explicitly secured FTP/SSL server.";

        public const string ImplicitSecurityFailed = "Unable to connect to an ordinary FTP or explicitly secured FTP/SSL server using implicit FTP/SSL. Try using explicit security mode instead.";

        public const string TlsThroughProxy = "TLS/SSL through FTP proxy is not possible.";

        public const string TlsNotInUse = "TLS/SSL is not currently in use.";

        public const string ReinitializeNotSupported = "Reinitialize is not supported by this server at this time.";

        public const string IncomingDataDuringUpload = "Incoming data detected during upload.";

        public const string SecureServerToServerNotSupported = "One or both servers do not support secure server-to-server transfers.";

        public const string SftpNotSupported = "Rebex FTP/SSL does not support SFTP/SSH protocol. Use Rebex SFTP or SSH component instead.";

        public const string SeekBeforeBeginning = "Cannot seek before the beginning of the file.";

        public const string ExistenceCheckUnavailable = "It is not easily possible to determine whether a file or directory exists at this server. Multi-file operations will not work.";

        public const string NoTumbleweedServer = "No Tumbleweed server detected.";

        public const string TumbleweedBug = "Tumbleweed bug detected, cannot continue.";

        public const string ActiveModeNotSupported = "Active mode not supported on this socket type.";

        public const string DuplicateItem = "Duplicate item '{0}' encountered.";

        public const string ChecksumNotSupported = "Checksum algorithm is not supported by the server.";
    }
}
