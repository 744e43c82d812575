using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Rebex;
using Rebex.Net;

namespace Rebex.Net
{
    /// <summary>
    /// Represents the control connection to an FTP server.
    /// </summary>
    /// <exclude />
    internal class FtpControlConnection
    {
        #region private fields

        /// <summary>
        /// RecvBufferSize caps the decoded response text at 65536 characters, while MinBufferSize
        /// is the raw receive buffer; the trailing comments name them the other way round.
        /// </summary>
        const int RecvBufferSize = 64 * 1024;   // maximum length of the buffered response text
        const int MinBufferSize = 4096;     // receive buffer size

        bool closed;

        Ftp ftp;
        ISocket control;
        System.Net.IPEndPoint connectedIP;
        string responseText;        // the response being assembled
        bool controlIsTls;
        TlsSocket tlsSocket;
        ISocket socket;
        bool firstResponseChecked;

        int firstLineEnd;           // index of the CRLF ending the first line of the response
        string replyCodeString;     // the string that starts the ending line of multi-line response
        int replyCodeRemaining;     // the status of receiving the response (0 = not started, 1 = first line, 2 = multi-line)

        int responseLength;         // number of bytes waiting in the receive buffer
        int tickCountActivity;      // tick count of the last activity

        FtpTlsDebugEventHandler debugHandler;
        TlsDebugEventHandler tlsDebugEventRedirector;

        #endregion

        #region controls

        /// <summary>
        /// Telnet IAC IP and IAC DataMark come first so that the first 4 bytes can go out as urgent
        /// data, and bytes 4 to 9 carry the ABOR line itself.
        /// </summary>
        static readonly byte[] commandEncryptedData = { 
                                          255, 244,                  // IAC + IP
                                          255, 242,                  // IAC + DataMark
                                          65, 66, 79, 82, 13, 10
                                      }; // ABOR + \r + \n

        static readonly byte[] commandNoOperation = { 78, 79, 79, 80, 13, 10 }; // NOOP + \r + \n

        byte[] recvBuffer = new byte[MinBufferSize];
        string recvBufferString = String.Empty;
        Decoder recvDecoder;
        Encoding recvDecoderEncoding;

        FtpResponse recvResponse = new FtpResponse();

        TlsDebugLevel tlsDebugLevel = TlsDebugLevel.Info;

        #endregion

        #region public methods

        /// <summary>
        /// Creates the FTP control connection to a server at the specified location
        /// </summary>
        /// <param name="argFtp">A reference to owner instance.</param>
        /// <param name="socketFactory">Instance of the ISocketFactory-derived class, 
        /// which is responsible for creating the low-level socket.</param>
        /// <param name="host">Host name.</param>
        /// <param name="port">Port number.</param>
        /// <exception cref="NetworkSessionException">
        /// Error opening network connection.
        /// </exception>
        public FtpControlConnection(Ftp argFtp, ISocketFactory socketFactory, string host, int port)
        {
            if (socketFactory != null)
            {
                control = socketFactory.CreateSocket();
            }
            else
            {
                // Without a factory the proxy settings create the socket, so proxy handling lives
                // in that socket rather than in this class.
                control = argFtp.ProxySettings.CreateSocket(null, argFtp.LogWriter);
            }

            socket = control;

            this.ftp = argFtp;

            string serverName = ftp.ProxySettings.Host;
            int serverPort = ftp.ProxySettings.Port;

            FtpProxyType proxyType = ftp.ProxySettings.ProxyType;
            // For the FTP proxy types the TCP connection goes to the proxy host and port, and the
            // target host is handled later in the login exchange.
            switch (proxyType)
            {
                // FTP proxies are connected to directly
                case FtpProxyType.FtpSite:
                case FtpProxyType.FtpUser:
                case FtpProxyType.FtpOpen:
                case FtpProxyType.FtpDoubleLogin:
                    host = serverName;
                    port = serverPort;
                    break;
            }

            int asyncContext = ftp.CheckSettingsAndInitAsyncContext();
            System.Net.IPEndPoint ip = NetHost.ParseAddress(host, port);

            bool alwaysResolveServerName = ftp.Settings.AlwaysResolveServerName;
            if (alwaysResolveServerName)
            {
                // Resolution is needed only when the host is not already a literal address, and
                // the host is then replaced by the address text.
                if (ip == null)
                {
                    IAsyncResult asyncResult = NetHost.BeginGetHostEntry(host, null);
                    // The lookup is polled instead of blocked on, so the owner's async context
                    // check can cancel the wait.
                    WaitHandle(asyncResult);
                    IPHostEntry hostEntry = NetHost.EndGetHostEntry(asyncResult);
                    ip = NetHost.ParseAddress(hostEntry, port);
                }

                host = ip.Address.ToString();
            }

            control.Timeout = ftp.Timeout;
            control.Connect(host, port);

            // The remote end point is recorded only when the socket talks to the server itself;
            // for other proxy types it would be the proxy's address, so connectedIP stays null.
            if (!alwaysResolveServerName && ip == null)
            {
                switch (proxyType)
                {
                    case FtpProxyType.None:
                    case FtpProxyType.Socks4:
                        ip = control.RemoteEndPoint as System.Net.IPEndPoint;
                        break;
                }
            }

            this.connectedIP = ip;

            ftp.WriteLog(LogLevel.Info, "Info", "Connection succeeded.");

            // This is the baseline for LastActivityTickCount, and it is updated again on every
            // receive.
            tickCountActivity = Environment.TickCount;
        }

        /// <summary>
        /// Gets the last response from the FTP server.
        /// </summary>
        /// <returns>A copy of the last response.</returns>
        public FtpResponse GetLastResponse()
        {
            return this.recvResponse.Clone();
        }

        /// <summary>
        /// Gets value specifying if the first response from the server has been checked.
        /// </summary>
        /// <value>
        /// <b>True</b> if the first response has been received; otherwise <b>false</b>.
        /// </value>
        public bool FirstResponseReceived {
            get { return this.firstResponseChecked; }
        }

        /// <summary>
        /// Gets the state of the response being received.
        /// </summary>
        /// <value>
        /// 0 if no response is being received, 1 while the first line is expected,
        /// 2 while the rest of a multi-line response is expected.
        /// </value>
        public int ResponseState {
            get { return this.replyCodeRemaining; }
        }

        /// <summary>
        /// Gets the number of bytes waiting in the receive buffer.
        /// </summary>
        /// <value>Number of received bytes not yet decoded.</value>
        public int BufferedBytes {
            get { return this.responseLength; }
        }

        /// <summary>
        /// Gets the tick count of the last activity on the control connection.
        /// </summary>
        /// <value>Tick count of when the connection was established or data were last received.</value>
        public int LastActivityTickCount {
            get { return this.tickCountActivity; }
        }

        /// <summary>
        /// Gets the current IP end point of the control connection, if applicable.
        /// </summary>
        /// <value>System.Net.IPEndPoint structure identifying the IP socket of the connection. If the connection is not established
        /// using IP communication or is not established at all, this property value is null.</value>
        public System.Net.IPEndPoint ConnectedIP {
            get {
                if (connectedIP == null) {
                    return null;
                }

                return connectedIP;
            }
        }

        /// <exclude />
        public System.Net.EndPoint LocalEndPoint {
            get {
                return control.LocalEndPoint;
            }
        }

        /// <exclude />
        public System.Net.EndPoint RemoteEndPoint {
            get {
                if (connectedIP != null)
                    return connectedIP;

                return control.RemoteEndPoint;
            }
        }

        /// <summary>
        /// Gets the underlying TCP/IP socket.
        /// </summary>
        /// <value>An instance of the ISocket class.</value>
        public ISocket Socket {
            get {
                return this.control;
            }
        }

        /// <summary>
        /// Gets TLS/SSL socket.
        /// </summary>
        /// <value>TLS/SSL socket, or <b>null</b> if not connected using TLS/SSL.</value>
        /// <remarks>Provides access to the underlying TLS/SSL socket.</remarks>
        public TlsSocket TlsSocket {
            get {
                return this.tlsSocket;
            }
        }

        /// <summary>
        /// Closes the connection.
        /// </summary>
        public void Close()
        {
            // do not close it again
            if (closed) {
                return;
            }

            // When TLS is active, closing the TLS socket stands in for closing the plain socket;
            // the flag blocks a second close.
            if (controlIsTls)
            {
                tlsSocket.Close();
                closed = true;
                controlIsTls = false;
                GC.SuppressFinalize(this);
            }
            else
            {
                control.Close();
                closed = true;
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Sets the level of detail reported in the Debug event.
        /// </summary>
        /// <param name="level">The level of detail reported in the Debug event.</param>
        /// <param name="eventHandler">Event handler to set as debug event handler of TLS/SSL socket processing control connection.</param>
        public void SetControlChannelDebugEventLevel(TlsDebugLevel level, FtpTlsDebugEventHandler eventHandler)
        {
            debugHandler = eventHandler;
            tlsDebugLevel = level;

            // The level and handler are only stored here when TLS is off; SecureConnection calls
            // this again once a TLS socket exists.
            if (!controlIsTls) {
                return;
            }

            // The redirector is attached only once, and it is detached and the level set to None
            // when the handler is cleared.
            if (tlsDebugEventRedirector == null) {
                if (eventHandler == null) {
                    return;
                }
                else {
                    tlsDebugEventRedirector = new TlsDebugEventHandler(ufn_TlsDebugForwarder);
                    tlsSocket.DebugLevel = level;
                    tlsSocket.Debug += tlsDebugEventRedirector;
                }
            }
            else {
                if (eventHandler != null) {
                    tlsSocket.DebugLevel = level;
                }
                else {
                    tlsSocket.DebugLevel = TlsDebugLevel.None;
                    tlsSocket.Debug -= tlsDebugEventRedirector;
                    tlsDebugEventRedirector = null;
                }
            }
        }

        void ufn_TlsDebugForwarder(object sender, TlsDebugEventArgs e) {
            // The handler is copied to a local so that a concurrent clear between the null check
            // and the call cannot cause a null call.
            FtpTlsDebugEventHandler h = debugHandler;
            if (h != null) {
                byte[] rawData = e.GetRawData();
                FtpTlsDebugEventArgs a;
                if (rawData == null) {
                    a = new FtpTlsDebugEventArgs(FtpConnection.Control, e);
                }
                else {
                    a = new FtpTlsDebugEventArgs(FtpConnection.Control, e, rawData);
                }

                h(ftp, a);
            }
        }

        /// <summary>
        /// Upgrades the control connection to TLS/SSL.
        /// </summary>
        /// <param name="tlsParameters">Object used to configure TLS parameters.</param>
        /// <exception cref="TlsException">
        /// SSL connection failed.
        /// </exception>
        public void SecureConnection(TlsParameters tlsParameters)
        {
            ftp.WriteLog(LogLevel.Info, "Info", "Upgrading control connection to TLS/SSL.");

            // From here on, sends and receives go through the TLS socket, while control stays the
            // underlying TCP socket.
            tlsSocket = new TlsSocket(control);
            socket = tlsSocket;
            controlIsTls = true;

            SetControlChannelDebugEventLevel(tlsDebugLevel, debugHandler);

            tlsSocket.Parameters = tlsParameters;
            tlsSocket.Timeout = ftp.Timeout;

            ILogWriter lw = ftp.LogWriter;
            if (lw != null) {
                tlsSocket.LogWriter = new SubLogWriter(lw, ftp.GetType(), ftp.LogPrefix, null);
            }

            try {
                tlsSocket.Negotiate();
            }
            catch {
                controlIsTls = false;
                tlsSocket.Close();
                throw;
            }

            ftp.WriteLog(LogLevel.Info, "Info", "Control connection upgraded to TLS/SSL.");
        }

        /// <summary>
        /// Disables TLS/SSL on the control connection.
        /// </summary>
        public void UnsecureConnection()
        {
            ftp.WriteLog(LogLevel.Info, "Info", "Downgrading control connection from TLS/SSL.");

            // set tls flag for communication over the unencrypted connection
            controlIsTls = false;

            tlsSocket.Timeout = ftp.Timeout;

            // unprotect the tls connection
            tlsSocket.Unprotect();

            // set tls object to null
            tlsSocket = null;

            ftp.WriteLog(LogLevel.Info, "Info", "Control connection downgraded.");
        }

        /// <exclude />
        private void WaitHandle(IAsyncResult asyncResult)
        {
            // Polling every millisecond lets CheckAsyncContextState throw on cancellation while
            // the operation is pending.
            while (!asyncResult.IsCompleted)
            {
                ftp.CheckAsyncContextState();
                System.Threading.Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Sends abort command to the server.
        /// </summary>
        public void SendAbort(bool secure)
        {
            // send urgent packet only in case of unsecure FTP connection,
            // secure connection ignores this packet, because NET does not support OOB data
            if (secure)
            {
                // Out-of-band data can only be sent on the raw socket, so the IAC IP and DataMark
                // are skipped when TLS wraps the control connection.
                if (!controlIsTls)
                {
                    control.Send(commandEncryptedData, 0, 4, SocketFlags.OutOfBand);
                    ftp.WriteLog(LogLevel.Debug, "Info", "Sent data over control connection: ", commandEncryptedData, 0, 4);
                }
            }

            // send rest of "encrypted" data
            int bytesSent = socket.Send(commandEncryptedData, 4, 6, SocketFlags.None);
            ftp.WriteLog(LogLevel.Debug, "Info", "Sent data over control connection: ", commandEncryptedData, 4, 6);
        }

        /// <summary>
        /// Sends NOOP command to the server.
        /// </summary>
        public void SendNoOperation()
        {
            int bytesSent = socket.Send(commandNoOperation, 0, 6, SocketFlags.None);
            ftp.WriteLog(LogLevel.Debug, "Info", "Sent data over control connection: ", commandNoOperation, 0, 6);
        }


        /// <summary>
        /// Discard last response (if any present).
        /// </summary>
        public void ResetIncomingBytes()
        {
            // discard last response
            replyCodeRemaining = 0;

            // clear the response
            recvResponse.Clear();
        }

        /// <summary>
        /// Determines whether connection is still alive.
        /// </summary>
        /// <returns><b>true</b> if the connection is alive; otherwise, <b>false</b>.</returns>
        public bool IsConnectionAlive()
        {
            // have we lost the connection ?
            if (SocketHelper.GetState(control) != SocketState.Connected) {
                return false;
            }

            // poll takes microseconds
            if (!control.Poll(1000, SocketSelectMode.SelectRead)) {
                return true;
            }

            // getting 0-bytes response means "closed"
            return ReceiveData();
        }

        /// <exclude />
        private bool ReceiveData() {
            // free space in the receive buffer
            int limit = recvBuffer.Length - responseLength;

            // this can happen only if the buffer is full
            if (limit == 0) {
                return true;
            }

            // read response from the open connection
            int ret = socket.Receive(recvBuffer, responseLength, limit, SocketFlags.None);
            this.tickCountActivity = Environment.TickCount;

            // is connection alive ?
            if (ret == 0) {
                ftp.WriteLog(LogLevel.Info, "Info", "Control connection closed.");
                return false;
            }

            // log received data
            ftp.WriteLog(LogLevel.Debug, "Info", "Received data over control connection: ", recvBuffer, responseLength, ret);

            // Received bytes are appended after those already waiting, and ExtractResponse resets
            // the count once it has decoded them.
            responseLength += ret;

            return true;
        }

        /// <exclude />
        public void Send(byte[] cmd) {
            // flush unconsumed response
            if (ftp.Settings.EnableControlConnectionFlushing) {
                // The timeout works out to 5000 × 10 = 50000, passed to Poll as microseconds, so
                // about 50 ms; any leftover reply is read and dropped before the next command.
                FtpResponse frr = ReceiveResponse((int)TimeSpan.FromSeconds(5).TotalMilliseconds * 10);
            }

            int bytesSent = socket.Send(cmd, 0, cmd.Length, SocketFlags.None);
            ftp.WriteLog(LogLevel.Debug, "Info", "Sent data over control connection: ", cmd, 0, cmd.Length);
        }

        /// <exclude />
        private int ReceiveData(int time) {
            try {
                // if the buffer is not empty, do not wait
                if (responseLength > 0) {
                    time = 0;
                }

                if (Poll(time)) {
                    bool status = ReceiveData();
                    if (!status) {
                        throw new FtpException("The server has closed the connection.", FtpExceptionStatus.ConnectionClosed);
                    }
                    else if (responseLength == 0) {
                        ftp.WriteLog(LogLevel.Debug, "Info", "No response available on control connection.");
                    }
                }

                return responseLength;
            }
            catch (TlsException ex) {
                if (ex.Status == NetworkSessionExceptionStatus.ConnectionClosed) {
                    ftp.WriteLog(LogLevel.Info, "Info", "Control connection was forcibly closed.");
                    throw new FtpException("The server has closed the connection.", ex, FtpExceptionStatus.ConnectionClosed);
                }
                else {
                    throw;
                }
            }
        }

        /// <exclude />
        private bool Poll(int time) {
            ISocket socket = control;
            if (controlIsTls)
                socket = tlsSocket;

            return socket.Poll(time, SocketSelectMode.SelectRead);
        }

        /// <exclude />
        public bool CanRead(int time) {
            try {
                // if the buffer is not empty, data are waiting to be processed
                if (recvBufferString.Length > 0)
                    return true;

                return Poll(time);
            }
            catch (TlsException ex) {
                if (ex.Status == NetworkSessionExceptionStatus.ConnectionClosed) {
                    ftp.WriteLog(LogLevel.Info, "Info", "Control connection was forcibly closed.");
                    throw new FtpException("The server has closed the connection.", ex, FtpExceptionStatus.ConnectionClosed);
                }
                else {
                    throw;
                }
            }
        }

        /// <exclude />
        private bool ExtractResponse(ref string command, int timeOut) {
            // Returns true after moving exactly one line, ending in CRLF, into command; it returns
            // false only when no data arrives within timeOut.
            int totalLength;

            // repeat as necessary, buffer is almost always void
            do {
                // if the last buf was not empty, extract line to the command
                if (recvBufferString.Length > 0) {
                    // locate EOL sequence
                    int index = recvBufferString.IndexOf('\n');

                    if (index >= 0) {
                        // move the line to the command
                        string line;
                        // Both LF and CRLF line endings are accepted, and the CR is stripped so
                        // that the CRLF is added back uniformly.
                        if (index == 0)
                            line = String.Empty;
                        else if (recvBufferString[index - 1] == '\r')
                            line = recvBufferString.Substring(0, index - 1);
                        else
                            line = recvBufferString.Substring(0, index);

                        // A filter may expand one line into several, so those are logged one per
                        // line.
                        if (ftp.FilterResponse(ref line)) {
                            line = line.Replace("\r", "");
                            string[] sharp = line.Split('\n');
                            for (int i = 0; i < sharp.Length; i++) {
                                ftp.DoLogReceived(sharp[i]);
                            }
                        }
                        else {
                            ftp.DoLogReceived(line);
                        }

                        command += line + "\r\n";
                        recvBufferString = recvBufferString.Substring(index + 1);
                        // State 1 tells ReceiveResponse that the first line has arrived and should
                        // be parsed.
                        if (replyCodeRemaining == 0)
                            replyCodeRemaining = 1;

                        // done, return true
                        return true;
                    }
                }

                // if no more data can be read, return false
                int ret = ReceiveData(timeOut);
                if (ret == 0)
                    return false;

                // since we have some data in the buffer, we read them to the recvBufferString;
                // one decoder keeps a multibyte character split across two receives
                Encoding encoding = ftp.GetEncoding();
                if (recvDecoder == null || !encoding.Equals(recvDecoderEncoding)) {
                    recvDecoderEncoding = encoding;
                    recvDecoder = encoding.GetDecoder();
                }
                char[] chars = new char[recvDecoder.GetCharCount(recvBuffer, 0, ret)];
                recvBufferString += new string(chars, 0,
                    recvDecoder.GetChars(recvBuffer, 0, ret, chars, 0));

                // empty the buffer
                responseLength = 0;

                // don't allow too long responses
                totalLength = recvBufferString.Length;
            } while (totalLength <= RecvBufferSize);

            throw new FtpException("FTP response is too long.", FtpExceptionStatus.ServerProtocolViolation);
        }

        /// <exclude />
        public FtpResponse ReceiveResponse() {
            // 1000000 µs gives a wait of about one second per poll, and null is returned if
            // nothing arrives.
            return ReceiveResponse(1000000);
        }

        /// <exclude />
        private FtpResponse ReceiveResponse(int time) {
            // State 0 starts a new reply, while a non-zero state resumes a multi-line reply that
            // an earlier timed-out call left part way through.
            if (replyCodeRemaining == 0) {
                // start a new response
                responseText = String.Empty;
                firstLineEnd = 0;
                replyCodeString = null;
                recvResponse.Clear();
            }

            int responseIndex;

            // run until we receive response to the command
            for (; ; ) {
                // read line, break if we can't
                if (!ExtractResponse(ref responseText, time)) {
                    return null;
                }

                // the first line of the response
                if (replyCodeRemaining == 1) {
                    // look for terminating CRLF
                    firstLineEnd = responseText.IndexOf("\r\n", StringComparison.Ordinal);
                    // The first line needs at least a 3-digit code and a separator before the
                    // CRLF, so its CRLF index must be 4 or more.
                    if (firstLineEnd < 4) {
                        string text = String.Format("Invalid FTP response ({0}).", "B" + firstLineEnd);
                        throw new FtpException(text, FtpExceptionStatus.ServerProtocolViolation);
                    }

                    // the first response must not come from an SSH server
                    if (!firstResponseChecked) {
                        firstResponseChecked = true;
                        // SSH servers greet with "SSH-", so this turns a wrong-protocol connection
                        // into a clear error.
                        if (responseText.StartsWith("SSH-", StringComparison.Ordinal)) {
                            throw new FtpException("Rebex FTP/SSL does not support SFTP/SSH protocol. Use Rebex SFTP or SSH component instead.", FtpExceptionStatus.ServerProtocolViolation);
                        }
                    }

                    switch (responseText[3]) {
                        case '-':
                            // multi-line response ends with a line starting with the same code followed by a blank
                            recvResponse.UpdateFirstLine(responseText, firstLineEnd);

                            // For code 211 the terminator searched for is "\r\n211 ", meaning a
                            // later line with the same code followed by a space.
                            replyCodeString = "\r\n" + recvResponse.Code + " ";
                            replyCodeRemaining = 2;
                            break;
                        case ' ':
                            recvResponse.UpdateFirstLine(responseText, firstLineEnd);
                            replyCodeRemaining = 0;
                            return recvResponse.Clone();
                        case 'E':
                            // some servers drop the first digit of "227 Entering Passive Mode"
                            if (responseText.StartsWith("27 Entering", StringComparison.Ordinal)) {
                                recvResponse.Update(responseText, -1);
                                recvResponse.SetCode(227);
                                replyCodeRemaining = 0;
                                return recvResponse.Clone();
                            }
                            throw new FtpException(String.Format("Invalid FTP response ({0}).", "A"), FtpExceptionStatus.ServerProtocolViolation);
                        default:
                            throw new FtpException(String.Format("Invalid FTP response ({0}).", "A"), FtpExceptionStatus.ServerProtocolViolation);
                    }
                }

                // end of multi-line response
                if (replyCodeRemaining == 2) {
                    // The search starts at firstLineEnd so the first line itself cannot match, and
                    // its leading CRLF makes only whole lines match.
                    responseIndex = responseText.IndexOf(replyCodeString, firstLineEnd, StringComparison.Ordinal);

                    // loop again for the rest of the response unless the ending line is present
                    if (responseIndex >= 0) {
                        break;
                    }
                }
            }

            replyCodeRemaining = 0;
            // responseIndex + 2 skips the CRLF and points at the start of the final line.
            recvResponse.Update(responseText, responseIndex + 2);
            return recvResponse.Clone();
        }

        #endregion
    }

    internal class FtpSignalException : Exception
    {
        public FtpSignalException()
        {
        }
    }

    internal class FtpWrappedException : Exception
    {
        public FtpWrappedException(Exception innerException) : base(innerException.Message, innerException)
        {
        }
    }
}
