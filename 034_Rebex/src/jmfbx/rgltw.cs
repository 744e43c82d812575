/*
 * Runs the FTP control connection. It connects to the server or to a configured FTP proxy, can set
 * TCP keep-alive, layers TLS over the plain socket and removes it again, and sends commands
 * including ABOR and NOOP. Received bytes collect in a fixed buffer, are decoded into pendingText,
 * and are split into CRLF-normalised lines appended to responseText. A three-value state field
 * then assembles those lines into single- or multi-line replies. eldsq switches activeSocket to
 * the TLS socket, while PollRead and fcjyr follow tlsActive. ReadResponse returns null when a
 * reply is incomplete but keeps its partial state, so the next call resumes it; oehhj discards
 * that state.
 */
#nullable enable

using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Rebex;
using Rebex.Net;
using jmfbx;

namespace jmfbx
{
    internal class rgltw
    {
        /// <summary>
        /// Cap on decoded text waiting to be split into lines; ReadLine throws a protocol-violation
        /// FtpException once pendingText grows past it.
        /// </summary>
        private const int MaxResponseLength = 65536;    // maximum response length

        /// <summary>
        /// Size of the raw receive buffer; ReadLine decodes and empties it after each read, so one
        /// read takes at most this many bytes.
        /// </summary>
        private const int BufferSize = 4096; // socket buffer size

        /// <summary>
        /// Set by fcjyr so that later calls to it do nothing.
        /// </summary>
        private bool closed;

        // input/output channel
        private readonly Ftp ftp;
        
        /// <summary>
        /// The plain transport socket obtained from the client; it remains the underlying
        /// connection after TLS is layered over it.
        /// </summary>
        private readonly ISocket socket;

        /// <summary>
        /// Grows line by line with every line ending stored as CRLF, and is reset only when a new
        /// response begins in state 0.
        /// </summary>
        private string responseText;           // text received over socket since start of current response
        private bool tlsActive;             // true when control connection is protected by TLS
        private TlsSocket? tlsSocket;       // TLS socket of the control connection
        /// <summary>
        /// Commands and receives go through this socket; it starts as the plain socket and becomes
        /// the TLS socket in eldsq.
        /// </summary>
        private ISocket activeSocket;          // currently active socket

        // response parsing helpers
        private FtpResponse response = new FtpResponse();
        private byte[] buffer = new byte[BufferSize];
        private string pendingText = "";       // decoded text not yet split into lines
        private Decoder decoder;               // keeps a multi-byte character split across reads
        private Encoding decoderEncoding;      // encoding the decoder was made for

        private bool greetingReceived;
        /// <summary>
        /// Index of the first CRLF in responseText; the multi-line end search starts here so the
        /// first line itself is never taken as the last.
        /// </summary>
        private int firstLineEnd;
        /// <summary>
        /// CRLF followed by the response code and a space, built when a reply's first line uses a
        /// dash.
        /// </summary>
        private string? endMarker;
        private int state;              // 0 - new response, 1 - first line received, 2 - waiting for end of multi-line response
        private int bufferedLength;              // number of received bytes in buffer

        /// <summary>
        /// Holds an Environment.TickCount value, so it wraps the way that counter does.
        /// </summary>
        private int lastActivity;              // time of last connect or receive

        /// <summary>
        /// Only the first four bytes are ever sent out of band; the last six, ABOR with CRLF, are
        /// sent as ordinary data.
        /// </summary>
        private static readonly byte[] AbortCommand = new byte[] { 255, 244, 255, 242, (byte)'A', (byte)'B', (byte)'O', (byte)'R', (byte)'\r', (byte)'\n' };
        private static readonly byte[] NoopCommand = new byte[] { (byte)'N', (byte)'O', (byte)'O', (byte)'P', (byte)'\r', (byte)'\n' };

        /// <summary>
        /// Hands out response.nvmrq() for the last parsed reply without reading from the socket.
        /// </summary>
        public FtpResponse ffgvy()
        {
            return response.nvmrq();
        }

        public bool ibmxl
        {
            get
            {
                return greetingReceived;
            }
        }

        /// <summary>
        /// Exposes the parse state: 0 before a response, 1 after its first line, 2 while waiting
        /// for the last line of a multi-line reply.
        /// </summary>
        public int nldnr
        {
            get
            {
                return state;
            }
        }

        /// <summary>
        /// Count of received bytes not yet decoded; ReadLine sets it back to zero after decoding.
        /// </summary>
        public int cfckh
        {
            get
            {
                return bufferedLength;
            }
        }

        public int mntcv
        {
            get
            {
                return lastActivity;
            }
        }

        public EndPoint aryxi => socket.LocalEndPoint;

        public EndPoint bhdhp => socket.RemoteEndPoint;

        public ISocket oagnj => socket;

        // tunneled socket with SSL/TLS if connected in FTP/TLS mode
        public TlsSocket? iqmlq => tlsSocket;

        public rgltw(Ftp client)
        {
            // The plain socket is created once here; activeSocket equals it until TLS is
            // negotiated.
            socket = client.wplqc(null, null);

            activeSocket = socket;

            ftp = client;
        }

        public void caxzs(string serverHost, int serverPort)
        {
            string host = ftp.eejmf.Host;
            int port = ftp.eejmf.Port;
            // For these four FTP proxy types the connection goes to the configured proxy host and
            // port; for any other type it goes to the given server host and port.
            switch (ftp.eejmf.ProxyType)
            {
                case FtpProxyType.FtpOpen:
                case FtpProxyType.FtpDoubleLogin:
                case FtpProxyType.FtpSite:
                case FtpProxyType.FtpUser:
                    break;
                default:
                    host = serverHost;
                    port = serverPort;
                    break;
            }

            ftp.rdhcp();

            IPEndPoint? endPoint = jmfbx.ppuqb.oxosa(host, port);

            // DNS resolve if requested
            if (ftp.Settings.AlwaysResolveServerName)
            {
                // When oxosa yields no endpoint, azsph is started and waited on, and its result
                // with the port forms the endpoint; the connect then uses the address text instead
                // of the name.
                if (endPoint == null)
                {
                    IAsyncResult result = jmfbx.ppuqb.azsph(host, null);

                    WaitForCompletion(result);
                    endPoint = jmfbx.ppuqb.fvamk(jmfbx.ppuqb.zzlef(result), port);
                }

                host = endPoint.Address.ToString();
            }

            // connect
            socket.Timeout = ftp.Timeout;
            socket.Connect(host, port);

            ftp.kgzgi(LogLevel.Debug, "Info", "Connection succeeded.");

            // Connecting counts as activity, so mntcv starts from the connect time.
            lastActivity = Environment.TickCount;

            int keepAliveInterval = ftp.Settings.TcpKeepAliveInterval;
            // A zero or negative interval leaves keep-alive untouched.
            if (keepAliveInterval > 0)
            {
                SetKeepAlive(keepAliveInterval);
            }
        }

        private void SetKeepAlive(int interval)
        {
            jnmdw transport = (jnmdw)(socket as jnmdw);
            // When harko is set, keep-alive is only logged as unsupported and skipped.
            if (transport.oxcve.harko)
            {
                ftp.iixxs(LogLevel.Debug, "Info", "Setting TCP keep-alive is not supported on custom transport layers.", interval);
                return;
            }

            Socket rawSocket = transport.oxcve.gwedn();
            ftp.iixxs(LogLevel.Debug, "Info", "Setting TCP keep-alive on control socket to {0} seconds.", interval);

            rawSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
            // The same interval is used both as idle time before the first probe and as the gap
            // between probes.
            rawSocket.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.TcpKeepAliveTime, interval);
            rawSocket.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.TcpKeepAliveInterval, interval);
        }

        public void fcjyr()
        {
            if (closed)
            {
                return;
            }

            // With TLS active the TLS socket is closed instead of the plain one.
            if (tlsActive)
            {
                tlsSocket!.Close();
                closed = true;
                tlsActive = false;

                GC.SuppressFinalize(this);
            }
            else
            {
                socket.Close();
                closed = true;
                GC.SuppressFinalize(this);
            }
        }

        public void eldsq(TlsParameters parameters)
        {
            ftp.iixxs(LogLevel.Debug, "Info", "Upgrading control connection to {0}.", parameters.hhspt());

            // ubjbd is forced on only when dallv equals xnfwd.ecfpy; otherwise the caller's value
            // stands.
            if (ftp.dallv == xnfwd.ecfpy)
            {
                parameters.ubjbd = true;
            }

            tlsSocket = TlsSocket.mzwdq(socket, false);
            // After this swap, later sends and receives through activeSocket go over TLS.
            activeSocket = tlsSocket;
            tlsActive = true;

            tlsSocket.Parameters = parameters;
            tlsSocket.Timeout = ftp.Timeout;
            tlsSocket.LogWriter = ftp.qvaxn;
            try
            {
                tlsSocket.Negotiate();
            }
            catch
            {
                // On a failed handshake TLS is marked inactive and the TLS socket closed before
                // the original exception is rethrown.
                tlsActive = false;
                tlsSocket.Close();
                throw;
            }

            ftp.iixxs(LogLevel.Debug, "Info", "Control connection upgraded to {0}.", TlsCipher.edjyx(tlsSocket.Cipher.Protocol));
        }

        public void kdoae()
        {
            ftp.iixxs(LogLevel.Debug, "Info", "Downgrading control connection from {0}.", TlsCipher.edjyx(tlsSocket!.Cipher.Protocol));

            // Clearing tlsActive makes PollRead, fcjyr and urgent ABOR use the plain socket again.
            tlsActive = false;
            tlsSocket.Timeout = ftp.Timeout;
            tlsSocket.Unprotect();
            tlsSocket = null;

            ftp.kgzgi(LogLevel.Debug, "Info", "Control connection downgraded.");
        }

        private void WaitForCompletion(IAsyncResult result)
        {
            // Waits in 1 ms sleeps, calling ftp.faqnt on each round, until the lookup completes;
            // there is no timeout here.
            while (!result.IsCompleted)
            {
                ftp.faqnt();
                Thread.Sleep(1);
            }
        }

        // sends "ABOR" command (readjusting for current TLS mode)
        public void vgcdo(bool sendUrgent)
        {
            // The out-of-band part goes only over the plain socket and only when TLS is off; with
            // TLS, just the ABOR line is sent.
            if (sendUrgent && !tlsActive)
            {
                socket.Send(AbortCommand, 0, 4, SocketFlags.OutOfBand);
                ftp.fdymn(LogLevel.Verbose, "Info", "Sent data over control connection: ", AbortCommand, 0, 4);
            }

            // Bytes 4 to 9, ABOR with CRLF, are always sent through activeSocket.
            activeSocket.Send(AbortCommand, 4, 6, SocketFlags.None);
            ftp.fdymn(LogLevel.Verbose, "Info", "Sent data over control connection: ", AbortCommand, 4, 6);
        }

        // sends NOOP command to control socket
        public void fvsys()
        {
            activeSocket.Send(NoopCommand, 0, 6, SocketFlags.None);
            ftp.fdymn(LogLevel.Verbose, "Info", "Sent data over control connection: ", NoopCommand, 0, 6);
        }

        // resets state for receiving next response
        public void oehhj()
        {
            // Resetting to 0 makes the next ReadResponse clear responseText, firstLineEnd and
            // endMarker, dropping any partial reply.
            state = 0;
            response.iclyb();
        }

        // checks whether the control connection is still alive, reading any pending data
        public bool hvjof()
        {
            // Both checks use the plain socket, even while TLS is active.
            if (jiosc.pgoaw(socket) != SocketState.Connected)
            {
                return false;
            }

            // Nothing readable within the poll counts as alive; otherwise the data is pulled into
            // the buffer, and a zero-byte read yields false.
            if (!socket.Poll(1000, SocketSelectMode.SelectRead))
            {
                return true;
            }

            return ReceiveData();
        }

        // reads input from socket into receive buffer
        private bool ReceiveData()
        {
            // New bytes are appended after those already buffered; a full buffer returns true
            // without reading, so the caller decodes first.
            int free = buffer.Length - bufferedLength;

            if (free == 0)
            {
                return true;
            }

            int received = activeSocket.Receive(buffer, bufferedLength, free, SocketFlags.None);
            // Updated even when the read returns zero bytes.
            lastActivity = Environment.TickCount;

            if (received == 0)
            {
                // connection closed by server
                ftp.kgzgi(LogLevel.Debug, "Info", "Control connection closed.");

                return false;
            }

            ftp.fdymn(LogLevel.Verbose, "Info", "Received data over control connection: ", buffer, bufferedLength, received);

            bufferedLength += received;

            return true;
        }

        // sends command to receiving peer
        public void pascp(byte[] command)
        {
            // When flushing is enabled, any waiting response is read and discarded before the new
            // command is sent.
            if (ftp.Settings.EnableControlConnectionFlushing)
            {
                ReadResponse(50000);
            }

            activeSocket.Send(command, 0, command.Length, SocketFlags.None);
            ftp.fdymn(LogLevel.Verbose, "Info", "Sent data over control connection: ", command, 0, command.Length);
        }

        private int ReadAvailable(int timeout)
        {
            try
            {
                // Bytes already buffered can be decoded at once, so the poll does not block.
                if (bufferedLength > 0)
                {
                    // do not wait when data is already buffered
                    timeout = 0;
                }

                if (PollRead(timeout))
                {
                    if (!ReceiveData())
                    {
                        // A zero-byte read after a readable poll means the server closed the
                        // connection.
                        throw new FtpException("The server has closed the connection.", FtpExceptionStatus.ConnectionClosed);
                    }

                    if (bufferedLength == 0)
                    {
                        ftp.kgzgi(LogLevel.Verbose, "Info", "No response available on control connection.");
                    }
                }

                // Returns the whole buffered count, old bytes and new, which ReadLine decodes from
                // the start of the buffer.
                return bufferedLength;
            }
            catch (TlsException ex)
            {
                // A TLS connection reset is reported as the same ConnectionClosed FtpException;
                // other TLS errors propagate unchanged.
                if (ex.Status == NetworkSessionExceptionStatus.ConnectionReset)
                {
                    ftp.kgzgi(LogLevel.Debug, "Info", "Control connection was forcibly closed.");
                    throw new FtpException("The server has closed the connection.", ex, FtpExceptionStatus.ConnectionClosed);
                }

                throw;
            }
        }

        private bool PollRead(int timeout)
        {
            ISocket current = socket;
            // With TLS active the TLS socket is polled rather than the plain one.
            if (tlsActive)
            {
                current = tlsSocket!;
            }

            return current.Poll(timeout, SocketSelectMode.SelectRead);
        }

        public bool opgnx(int timeout)
        {
            try
            {
                // return immediately if data are waiting in buffer
                if (pendingText.Length > 0)
                {
                    // Decoded text not yet split into lines counts as available without polling;
                    // undecoded bytes in the buffer are not checked here.
                    return true;
                }

                return PollRead(timeout);
            }
            catch (TlsException ex)
            {
                if (ex.Status == NetworkSessionExceptionStatus.ConnectionReset)
                {
                    ftp.kgzgi(LogLevel.Debug, "Info", "Control connection was forcibly closed.");
                    throw new FtpException("The server has closed the connection.", ex, FtpExceptionStatus.ConnectionClosed);
                }

                throw;
            }
        }

        // Read next line of response.
        // 'text' = all response lines received so far, the new line is appended when true is returned.
        private bool ReadLine(ref string text, int timeout)
        {
            // Each pass first tries to take one complete line from pendingText; otherwise it reads
            // and decodes more bytes and tries again.
            do
            {
                // retrieve next line from received buffer
                if (pendingText.Length > 0)
                {
                    int lineEnd = pendingText.IndexOf('\n');
                    if (lineEnd >= 0)
                    {
                        string line;
                        // A line may end in CRLF or a bare LF, and a trailing CR is dropped; for
                        // example, "220 Hi" then CRLF then "331" yields line "220 Hi" and leaves
                        // "331" pending.
                        if (lineEnd == 0)
                        {
                            line = "";
                        }
                        else if (pendingText[lineEnd - 1] == '\r')
                        {
                            line = pendingText.Substring(0, lineEnd - 1);
                        }
                        else
                        {
                            line = pendingText.Substring(0, lineEnd);
                        }

                        ftp.rqzrw(line);

                        // Every line is stored with CRLF whatever ending it had, which the CRLF
                        // searches in ReadResponse rely on.
                        text = text + line + "\r\n";

                        pendingText = pendingText.Substring(lineEnd + 1);

                        // Only the first line of a response moves state from 0 to 1; later lines
                        // leave states 1 and 2 unchanged.
                        if (state == 0)
                        {
                            state = 1;
                        }

                        return true;
                    }
                }

                // if response was not read in full, read some more data
                int count = ReadAvailable(timeout);
                // Nothing buffered and nothing arrived within the timeout, so no line is reported;
                // pendingText and text are kept for the next call.
                if (count == 0)
                {
                    // there is not enough data in buffer
                    return false;
                }

                // Decodes the whole buffer and empties it. The decoder keeps a multi-byte
                // character split across reads until its last byte arrives.
                Encoding encoding = ftp.cjxkh();
                // The encoding is requested on every pass, and a new decoder is created only when
                // it differs from the one in use.
                if (decoder == null || !encoding.Equals(decoderEncoding))
                {
                    decoderEncoding = encoding;
                    decoder = encoding.GetDecoder();
                }
                char[] chars = new char[decoder.GetCharCount(buffer, 0, count)];
                pendingText += new string(chars, 0, decoder.GetChars(buffer, 0, count, chars, 0));

                // The whole buffer was decoded, so it is emptied; bytes of an incomplete character
                // stay inside the decoder.
                bufferedLength = 0;

            } while (pendingText.Length <= MaxResponseLength);

            // buffer is too large
            throw new FtpException("FTP response is too long.", FtpExceptionStatus.ServerProtocolViolation);
        }

        public FtpResponse? pbjwo()
        {
            // Reads with a large poll timeout and returns null while the reply is still
            // incomplete.
            return ReadResponse(1000000);
        }

        private FtpResponse? ReadResponse(int timeout)
        {
            // reset state
            if (state == 0)
            {
                // Reset happens only at the start of a response; in states 1 and 2 the partial
                // text is kept so a call that returned null can resume.
                responseText = "";
                firstLineEnd = 0;
                endMarker = null;

                // clear previous response
                response.iclyb();
            }

            while (true)
            {
                // if data are not yet complete, wait for more
                if (!ReadLine(ref responseText, timeout))
                {
                    // Partial state is kept, so a later call continues this same response.
                    return null;
                }

                // first response line
                if (state == 1)
                {
                    // find first EOL, assume 'ccc ' format
                    firstLineEnd = responseText.IndexOf("\r\n", StringComparison.Ordinal);
                    // The first line needs at least three code characters and a separator before
                    // CRLF; for example, "OK" gives firstLineEnd 2, and the error text carries B2.
                    if (firstLineEnd < 4)
                    {
                        throw new FtpException(gqicq.hriki("Invalid FTP response ({0}).", "B" + firstLineEnd.ToString()), FtpExceptionStatus.ServerProtocolViolation);
                    }

                    if (!greetingReceived)
                    {
                        greetingReceived = true;
                        // Only the first line ever received is checked for an SSH greeting.
                        if (responseText.StartsWith("SSH-", StringComparison.Ordinal))
                        {
                            throw new FtpException("Rebex FTP/SSL does not support SFTP/SSH protocol. Use Rebex SFTP or SSH component instead.", FtpExceptionStatus.ServerProtocolViolation);
                        }
                    }

                    // The fourth character decides the format: a space ends a single-line reply,
                    // and a dash starts a multi-line one.
                    switch (responseText[3])
                    {
                        // single line
                        case ' ':
                            response.hpifg(responseText, firstLineEnd);
                            state = 0;
                            return response.nvmrq();
                        // multiple lines
                        case '-':
                            response.hpifg(responseText, firstLineEnd);
                            // For example, first line "220-Welcome" gives CRLF plus "220 " as the
                            // marker, which must open a later line to finish the reply.
                            endMarker = "\r\n" + response.Code.ToString() + " ";
                            state = 2;
                            break;
                        // handle passive mode reply missing its first digit
                        case 'E' when responseText.StartsWith("27 Entering", StringComparison.Ordinal):
                            // Text "27 Entering..." has 'E' at index 3; it is parsed with offset
                            // -1 and its code set to 227.
                            response.rocur(responseText, -1, xnfwd.ecmfy);
                            response.jssqw(227);
                            state = 0;
                            return response.nvmrq();
                        default:
                            throw new FtpException(gqicq.hriki("Invalid FTP response ({0}).", "A"), FtpExceptionStatus.ServerProtocolViolation);
                    }
                }

                // waiting for end of multi-line response
                if (state == 2)
                {
                    // The search starts at the first line's own CRLF; for example, "220-Welcome"
                    // CRLF "220 Ready" CRLF gives firstLineEnd 11 and end 11, so rocur receives
                    // 13, the start of the last line.
                    int end = responseText.IndexOf(endMarker!, firstLineEnd, StringComparison.Ordinal);

                    if (end >= 0)
                    {
                        // mark as done
                        state = 0;
                        response.rocur(responseText, end + 2, ftp.dallv);
                        return response.nvmrq();
                    }
                }
            }
        }
    }
}
