/*
 * Owns an FTP control channel. It connects either straight to the server or to an FTP-style proxy,
 * can switch to TLS and back, sends raw command bytes, ABOR and NOOP, and reads server replies.
 * Incoming bytes are decoded into _receiveString and split into lines by ReceiveLine. ReadResponse
 * assembles these lines into replies using _waitingResponseCount: 0 means idle, 1 means the first
 * line is pending, and 2 means a multiline reply is waiting for its final line. Because this state
 * is kept in fields, a read that times out returns null and a later call resumes the same reply.
 * Every send, receive and poll uses _tlsSocket while secured and the plain socket otherwise.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Rebex.Net;
using Rebex;
using Options;

namespace FtpBridge
{
    internal class FtpControlConnection
    {
        /// <summary>
        /// SendAbort sends the first four bytes as a prefix, and the bytes from index 4 onward are
        /// "ABOR" followed by CRLF.
        /// </summary>
        private static readonly byte[] AbortCommand = new byte[] {0xff, 0xf4, 0xff, 0xf2, (byte) 'A', (byte) 'B', (byte) 'O', (byte) 'R', 0x0d, 0x0a};
        private static readonly byte[] NoopCommand = new byte[] {(byte) 'N', (byte) 'O', (byte) 'O', (byte) 'P', 0x0d, 0x0a};
        /// <summary>
        /// Upper limit, in characters, on undecoded-line text buffered in _receiveString;
        /// ReceiveLine throws once it is exceeded.
        /// </summary>
        private const int MaxResponseLength = 0x10000;
        private const int ReceiveBufferSize = 0x00001000;

        private bool _closed;
        private Ftp _ftp;
        private ISocket _socket;
        private string _responseString;
        private bool _isControlConnectionSecured;
        private TlsSocket _tlsSocket;
        /// <summary>
        /// Set once the first complete reply line has been seen. It drives the one-time SSH
        /// greeting check and is exposed as GreetingChecked.
        /// </summary>
        private bool _receivedFirstLine;
        private int _offset;
        private string _pattern;
        private int _waitingResponseCount;
        private FtpTlsDebugEventHandler _tlsDebugEvent;
        private TlsDebugEventHandler _tlsDebugEventHandler;

        public FtpResponse GetResponse()
        {
            // Returns a copy, so callers cannot alter the reply object that ReadResponse keeps
            // filling.
            return _lastResponse.Clone();
        }

        public bool GreetingChecked
        {
            get { return _receivedFirstLine; }
        }

        public int ResponseState
        {
            get { return _waitingResponseCount; }
        }

        public EndPoint LocalEndPoint
        {
            get { return _socket.LocalEndPoint; }
        }

        public EndPoint RemoteEndPoint
        {
            get { return _socket.RemoteEndPoint; }
        }

        public ISocket Socket
        {
            get { return _socket; }
        }

        public TlsSocket SecureSocket
        {
            get { return _tlsSocket; }
        }

        private byte[] _receiveBuffer = new byte[ReceiveBufferSize];
        private string _receiveString = "";
        private Decoder _receiveDecoder;
        private Encoding _receiveEncoding;
        private FtpResponse _lastResponse = new FtpResponse();
        private TlsDebugLevel _tlsDebugLevel = TlsDebugLevel.Warning;

        /// <summary>
        /// Takes the socket from the factory, or from the proxy when no factory is given. For the
        /// four FTP-proxy types it connects to the proxy host and port; every other proxy type
        /// connects to serverName and serverPort. On a failed connect the socket is closed and the
        /// exception rethrown.
        /// </summary>
        public FtpControlConnection(Ftp ftp, ISocketFactory factory, string serverName, int serverPort)
        {
            // create a new socket
            if (factory != null)
                _socket = factory.CreateSocket();
            else
                _socket = ftp.ConnectionProxy.CreateSocket(null);

            _ftp = ftp;

            string connectHost = ftp.ConnectionProxy.Host;
            int connectPort = ftp.ConnectionProxy.Port;
            switch (ftp.ConnectionProxy.ProxyType)
            {
                case FtpProxyType.FtpSite:
                case FtpProxyType.FtpUser:
                case FtpProxyType.FtpOpen:
                case FtpProxyType.FtpDoubleLogin:
                    break;
                default:
                    connectHost = serverName;
                    connectPort = serverPort;
                    break;
            }

            ftp.PrepareConnection();

            // connect to the server
            var result = _socket.BeginConnect(connectHost, connectPort, null, null);
            try
            {
                // The connect is started asynchronously and polled by WaitForAsync, so
                // _ftp.WaitForInterlocks keeps running during the wait.
                WaitForAsync(result);
                _socket.EndConnect(result);
            }
            catch
            {
                _socket.Close();

                throw;
            }

            _ftp.WriteLog(LogLevel.Debug, "Info", "Connection succeeded.", new object[0]);
        }

        public void Disconnect()
        {
            // Repeated calls do nothing once the connection is closed. A secured channel is closed
            // through the TLS socket, otherwise through the plain socket.
            if (_closed)
                return;

            if (!_isControlConnectionSecured)
            {
                _socket.Close();
                _closed = true;
                GC.SuppressFinalize(this);
                return;
            }

            _tlsSocket.Close();
            _closed = true;
            _isControlConnectionSecured = false;
            GC.SuppressFinalize(this);
        }

        public void SetTlsDebug(TlsDebugLevel level, FtpTlsDebugEventHandler handler)
        {
            // The handler and level are stored even when TLS is off, so UpgradeToTls can apply
            // them later.
            _tlsDebugEvent = handler;
            _tlsDebugLevel = level;
            if (!_isControlConnectionSecured)
                return;

            // The internal handler is attached once and detached again when null is passed, so the
            // TLS socket is never subscribed twice.
            if (_tlsDebugEventHandler == null)
            {
                if (handler == null)
                    return;

                _tlsDebugEventHandler = new TlsDebugEventHandler(OnTlsDebug);
                _tlsSocket.DebugLevel = level;
                _tlsSocket.Debug += _tlsDebugEventHandler;
            }
            else
            {
                if (handler != null)
                {
                    _tlsSocket.DebugLevel = level;
                }
                else
                {
                    _tlsSocket.DebugLevel = TlsDebugLevel.NoDebug;
                    _tlsSocket.Debug -= _tlsDebugEventHandler;
                    _tlsDebugEventHandler = null;
                }
            }
        }

        private void OnTlsDebug(object sender, TlsDebugEventArgs e)
        {
            // Copying the field to a local first means a concurrent SetTlsDebug(…, null) cannot
            // null it between the check and the call.
            var handler = _tlsDebugEvent; // for thread safety
            if (handler == null)
                return;
            var raw = e.GetRawData();
            FtpTlsDebugEventArgs args;
            // Raw bytes are attached to the event only when the TLS event provides them.
            if (raw == null)
                args = new FtpTlsDebugEventArgs(FtpConnection.Control, e);
            else
                args = new FtpTlsDebugEventArgs(FtpConnection.Control, e, raw);
            handler(_ftp, args);
        }

        public void UpgradeToTls(TlsParameters secureParameters)
        {
            _ftp.WriteLog(LogLevel.Debug, "Info", "Upgrading control connection to TLS/SSL.", new object[0]);

            _tlsSocket = new TlsSocket(_socket);
            // The flag must be set before SetTlsDebug, because that method returns early while the
            // channel is not secured.
            _isControlConnectionSecured = true;
            SetTlsDebug(_tlsDebugLevel, _tlsDebugEvent);
            _tlsSocket.Parameters = secureParameters;
            _tlsSocket.Timeout = _ftp.Timeout;

            var logWriter = _ftp.LogWriter;
            if (logWriter != null)
                _tlsSocket.LogWriter = new LogWriterProxy(logWriter, _ftp.GetType(), _ftp.LogName, null);
            try
            {
                _tlsSocket.Negotiate();
            }
            catch
            {
                _isControlConnectionSecured = false;
                _tlsSocket.Close();
                throw;
            }

            _ftp.WriteLog(LogLevel.Debug, "Info", "Control connection upgraded to TLS/SSL.", new object[0]);
        }

        public void DowngradeFromTls()
        {
            _ftp.WriteLog(LogLevel.Debug, "Info", "Downgrading control connection from TLS/SSL.", new object[0]);

            // Clearing the flag sends later I/O back through the plain _socket after Unprotect
            // ends TLS.
            _isControlConnectionSecured = false;
            _tlsSocket.Timeout = _ftp.Timeout;
            _tlsSocket.Unprotect();
            _tlsSocket = null;

            _ftp.WriteLog(LogLevel.Debug, "Info", "Control connection downgraded.", new object[0]);
        }

        private void WaitForAsync(IAsyncResult result)
        {
            // Busy-waits in 1 ms sleeps, calling _ftp.WaitForInterlocks on every pass until the
            // operation completes.
            while (!result.IsCompleted)
            {
                _ftp.WaitForInterlocks();
                Thread.Sleep(1);
            }
        }

        // send ABOR command
        public void SendAbort(bool rfc959)
        {
            // Over TLS only "ABOR" and CRLF are sent, as normal data. On a plain connection with
            // rfc959 set, the four prefix bytes go first as out-of-band data, then the ABOR line.
            if (_isControlConnectionSecured)
            {
                _tlsSocket.Send(AbortCommand, 4, AbortCommand.Length - 4, SocketFlags.None);
                _ftp.WriteLog(LogLevel.Verbose, "Info", "Sent data over control connection: ", AbortCommand, 4,
                    AbortCommand.Length - 4);
            }
            else
            {
                if (rfc959)
                {
                    // Put Telnet IP and Synch sequence as urgent TCP data
                    _socket.Send(AbortCommand, 0, 4, SocketFlags.OutOfBand);
                    _ftp.WriteLog(LogLevel.Verbose, "Info", "Sent data over control connection: ", AbortCommand, 0, 4);
                }

                _socket.Send(AbortCommand, 4, AbortCommand.Length - 4, SocketFlags.None);
                _ftp.WriteLog(LogLevel.Verbose, "Info", "Sent data over control connection: ", AbortCommand, 4, AbortCommand.Length - 4);
            }
        }

        public void SendNoop()
        {
            if (_isControlConnectionSecured)
            {
                _tlsSocket.Send(NoopCommand, 0, NoopCommand.Length, SocketFlags.None);
                _ftp.WriteLog(LogLevel.Verbose, "Info", "Sent data over control connection: ", NoopCommand, 0, NoopCommand.Length);
            }
            else
            {
                _socket.Send(NoopCommand, 0, NoopCommand.Length, SocketFlags.None);
                _ftp.WriteLog(LogLevel.Verbose, "Info", "Sent data over control connection: ", NoopCommand, 0, NoopCommand.Length);
            }
        }

        // prepare for new response
        public void ResetResponse()
        {
            _waitingResponseCount = 0;
            _lastResponse.Clear();
        }

        // send a command over control connection
        public void SendBytes(byte[] command)
        {
            if (_ftp.Settings.EnableControlConnectionFlushing)
            {
                // With flushing enabled, any reply already waiting is read first with a 50000 µs
                // (50 ms) poll, and the result is discarded.
                ReadResponse(50000);
            }
            if (_isControlConnectionSecured)
            {
                _tlsSocket.Send(command);
                _ftp.WriteLog(LogLevel.Verbose, "Info", "Sent data over control connection: ", command, 0,
                    command.Length);
            }
            else
            {
                _socket.Send(command, 0, command.Length, SocketFlags.None);
                _ftp.WriteLog(LogLevel.Verbose, "Info", "Sent data over control connection: ", command, 0,
                    command.Length);
            }
        }

        // receives server response using socket
        private int ReceiveData(byte[] buffer, int timeout)
        {
            // A timed-out poll returns 0. A Receive that returns 0 means the peer closed the
            // connection and throws, so a 0 result always means no data yet.
            if (!Poll(timeout))
                return 0;

            int readSize;
            if (_isControlConnectionSecured)
                readSize = _tlsSocket.Receive(_receiveBuffer);
            else
                readSize = _socket.Receive(_receiveBuffer, 0, _receiveBuffer.Length, SocketFlags.None);

            if (readSize == 0)
            {
                _ftp.WriteLog(LogLevel.Debug, "Info", "Control connection closed.", new object[0]);
                throw new FtpException("The server has closed the connection.", FtpExceptionStatus.ConnectionClosed);
            }

            _ftp.WriteLog(LogLevel.Verbose, "Info", "Received data over control connection: ", _receiveBuffer, 0, readSize);
            return readSize;
        }

        // Polls the control connection on a readability match.
        public bool Poll(int microSeconds)
        {
            ISocket socket = _socket;
            if (_isControlConnectionSecured)
                socket = _tlsSocket;

            return socket.Poll(microSeconds, SocketSelectMode.SelectRead);
        }

        public bool HasPendingData(int timeout)
        {
            // Text that was already decoded but not yet split into lines counts as pending,
            // without polling the socket.
            if (_receiveString.Length > 0)
                return true;
            return Poll(timeout);
        }

        // receives server response
        private bool ReceiveLine(ref string responses, int timeout)
        {
            // Returns one line per call when _receiveString already holds a LF; otherwise reads
            // and decodes more bytes and tries again. For example, "220 Ready\r\n331" yields "220
            // Ready" and leaves "331" buffered. Returns false if no data arrives within the
            // timeout.
            do
            {
                if (_receiveString.Length > 0)
                {
                    var indexOfLF = _receiveString.IndexOf('\n');
                    if (indexOfLF >= 0)
                    {
                        string line;
                        if (indexOfLF == 0)
                            line = "";
                        else if (_receiveString[indexOfLF - 1] == '\r')
                            line = _receiveString.Substring(0, indexOfLF - 1);
                        else
                            line = _receiveString.Substring(0, indexOfLF);
                        // TransformResponseLine may rewrite the line. When it returns true, the
                        // result may contain several lines, so CRs are removed and each part is
                        // logged separately.
                        if (_ftp.TransformResponseLine(ref line))
                        {
                            line = line.Replace("\r", "");
                            var lines = line.Split('\n');
                            for (int i = 0; i < lines.Length; i++)
                            {
                                _ftp.LogStartLine(lines[i]);
                            }
                        }
                        else
                        {
                            _ftp.LogStartLine(line);
                        }

                        // Each line is appended with CRLF whatever ending it arrived with, so
                        // ReadResponse can always search for "\r\n".
                        responses += line + "\r\n";
                        _receiveString = _receiveString.Substring(indexOfLF + 1);
                        // Moves the reader from idle (0) to first-line-pending (1). States 1 and 2
                        // are left unchanged.
                        if (_waitingResponseCount == 0)
                            _waitingResponseCount = 1;
                        return true;
                    }
                }

                var readSize = ReceiveData(_receiveBuffer, timeout);
                if (readSize == 0)
                {
                    // no data available - return false
                    _ftp.WriteLog(LogLevel.Verbose, "Info", "No response available on control connection.", new object[0]);
                    return false;
                }

                _ftp.WriteLog(LogLevel.Verbose, "Info", "Response available to be received on control connection.", new object[0]);
                // One decoder keeps a multibyte character split between reads intact.
                var encoding = _ftp.GetControlEncoding();
                // The decoder is recreated only when the control encoding changes. Keeping it
                // between reads preserves partial multibyte sequences.
                if (_receiveDecoder == null || !encoding.Equals(_receiveEncoding))
                {
                    _receiveEncoding = encoding;
                    _receiveDecoder = encoding.GetDecoder();
                }
                var chars = new char[_receiveDecoder.GetCharCount(_receiveBuffer, 0, readSize)];
                _receiveString += new string(chars, 0,
                    _receiveDecoder.GetChars(_receiveBuffer, 0, readSize, chars, 0));
            }
            while (_receiveString.Length <= MaxResponseLength);

            throw new FtpException("FTP response is too long.", FtpExceptionStatus.ServerProtocolViolation);
        }

        public FtpResponse ReadResponse()
        {
            // The public overload waits up to 1000000 µs (1 s) for data.
            return ReadResponse(1000000);
        }

        private FtpResponse ReadResponse(int timeout)
        {
            // State is reset only when idle. Otherwise a reply that was interrupted by a timeout
            // continues from the text gathered so far.
            if (_waitingResponseCount == 0)
            {
                _responseString = "";
                _offset = 0;
                _pattern = null;
                _lastResponse.Clear();
            }

            while (true)
            {
                var success = ReceiveLine(ref _responseString, timeout);
                if (!success)
                    return null;

                if (_waitingResponseCount == 1)
                {
                    // _offset is the length of the first line. For "220 Ready\r\n" it is 9, and it
                    // must be at least 4 so that the 3-digit code and a separator are present.
                    _offset = _responseString.IndexOf("\r\n", StringComparison.Ordinal);

                    // we must have enough bytes to finish reading
                    if (_offset >= 4)
                    {
                        if (!_receivedFirstLine)
                        {
                            _receivedFirstLine = true;

                            // Checked only on the first line the connection ever receives, which
                            // is the server greeting.
                            if (_responseString.StartsWith("SSH-", StringComparison.Ordinal))
                            {
                                // Does It look like SSH? Refuse.
                                throw new FtpException("Rebex FTP/SSL does not support SFTP/SSH protocol. Use Rebex SFTP or SSH component instead.", FtpExceptionStatus.ServerProtocolViolation);
                            }
                        }

                        _lastResponse.Parse(_responseString, _offset);

                        // is it the final line?
                        var separator = _responseString[3];

                        // A space after the code ends a single-line reply and returns to idle.
                        if (separator == ' ')
                        {
                            // final line in a single line response
                            _waitingResponseCount = 0;
                            return _lastResponse.Clone();
                        }

                        if (separator == '-')
                        {
                            // multiline response
                            _pattern = "\r\n" + _lastResponse.Code + " "; // current line is the first line and contains the whole pattern
                            _waitingResponseCount = 2;
                        }
                        else
                        {
                            // Any separator other than a space or a dash is rejected as a protocol
                            // violation.
                            throw new FtpException(string.Format("Invalid FTP response ({0}).", "A"), FtpExceptionStatus.ServerProtocolViolation);
                        }
                    }
                    else
                    {
                        throw new FtpException(string.Format("Invalid FTP response ({0}).", "B" + _offset), FtpExceptionStatus.ServerProtocolViolation);
                    }
                }

                if (_waitingResponseCount == 2)
                {
                    var indexOfPattern = _responseString.IndexOf(_pattern, _offset, StringComparison.Ordinal);
                    // The final line has not arrived yet, so the loop reads another line.
                    if (indexOfPattern == -1)
                        continue;

                    // final line received - check whether the response code matches (e.g. 250-... 123 File succesfully ... 250 File transfered.)
                    _waitingResponseCount = 0;
                    // indexOfPattern+2 skips the CRLF, so parsing starts at the final line's code.
                    _lastResponse.ParseFinalLine(_responseString, indexOfPattern + 2);
                    return _lastResponse.Clone();
                }
            }
        }
    }
}
