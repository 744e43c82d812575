/*
 * Reads POP3 server replies from a socket that may be wrapped in TLS, and turns them into status
 * lines and message data. Pop3Channel keeps one 4096-byte receive buffer. ReadLine takes
 * CRLF-terminated lines from the front of that buffer and leaves any extra bytes there, and the
 * next ReadLine or ReadData uses those leftover bytes first. ReadData passes raw bytes into a
 * Pop3DataStream, which removes leading-dot stuffing, spots the lone-dot terminator and writes
 * lines back out with CRLF to an inner stream. Pop3ResponseParser pulls number pairs out of single
 * reply lines. The file also holds error message templates, fixed product data and a session-state
 * enum.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Rebex;
using Rebex.Net;

namespace ntxuo
{
    /// <summary>
    /// Unstuffs POP3 multi-line data on its way to _inner. It tracks whether the next byte starts a
    /// line, and it sets flags when it sees the terminator line and when data arrives after it.
    /// </summary>
    internal class Pop3DataStream : utizg
    {
        /// <summary>
        /// Owned by this stream: aqjqi closes it after the base cleanup.
        /// </summary>
        private readonly Stream _inner;
        /// <summary>
        /// Counts bytes written to _inner, including the CRLF added after each ended line, so it
        /// can differ from the number of bytes received.
        /// </summary>
        private long _bytesWritten;
        /// <summary>
        /// Set by a chunk that is a single '.' at line start, and cleared only by ResetEndOfData.
        /// </summary>
        private bool _endOfData;
        /// <summary>
        /// Set when a chunk arrives while _endOfData is true, and cleared when a new terminator is
        /// seen.
        /// </summary>
        private bool _dataAfterEnd;
        /// <summary>
        /// When true, a bare CR (13) inside a chunk also ends a line, and the CR itself is dropped.
        /// </summary>
        private bool _splitOnCr;

        public bool SplitOnCr
        {
            get { return _splitOnCr; }
            set { _splitOnCr = value; }
        }

        /// <summary>
        /// Starts true so that a dot on the very first line is checked.
        /// </summary>
        private bool _atLineStart = true;

        public Pop3DataStream(Stream inner)
        {
            _inner = inner;
        }

        public long BytesWritten
        {
            get { return _bytesWritten; }
        }

        public bool EndOfData
        {
            get { return _endOfData; }
        }

        public bool DataAfterEnd
        {
            get { return _dataAfterEnd; }
        }

        protected override void aqjqi()
        {
            base.aqjqi();
            _inner.Close();
        }

        /// <summary>
        /// Lets ReadData go on reading after a terminator when trailing data is tolerated.
        /// </summary>
        public void ResetEndOfData()
        {
            _endOfData = false;
        }

        /// <summary>
        /// The lineEnded flag tells whether this chunk closes a line. That decides whether CRLF is
        /// appended and whether the next chunk counts as a line start.
        /// </summary>
        protected override void hahnd(byte[] buffer, int offset, int count, bool lineEnded)
        {
            if (_endOfData)
                _dataAfterEnd = true;

            // Splitting on CR sends each segment before a CR back through this method as an ended
            // line, then restarts the scan on the rest. For "ab\rcd" with count 5, the CR is at
            // i=2, so "ab" is emitted, offset moves by 3, count becomes 2, i resets to -1 and the
            // scan goes on over "cd".
            if (_splitOnCr)
            {
                for (int i = 0; i < count; i++)
                {
                    if (buffer[offset + i] == 13)
                    {
                        hahnd(buffer, offset, i, true);
                        i++;
                        offset += i;
                        count -= i;
                        // The CR was the last byte, so nothing is left to write and the caller's
                        // lineEnded flag is not applied.
                        if (count == 0)
                            return;
                        i = -1;
                    }
                }
            }

            // A leading '.' (46) is either the terminator, when it is the whole chunk, or a
            // stuffing byte that is dropped. So "..x" is written as ".x", and ".x" is written as
            // "x".
            if (_atLineStart && count > 0 && buffer[offset] == 46)
            {
                if (count == 1)
                {
                    _endOfData = true;
                    _dataAfterEnd = false;
                    // The terminator writes nothing and adds nothing to BytesWritten.
                    _atLineStart = lineEnded;
                    return;
                }
                offset += 1;
                count -= 1;
            }

            _atLineStart = lineEnded;
            _inner.Write(buffer, offset, count);
            _bytesWritten += count;
            if (lineEnded)
            {
                _inner.WriteByte(13);
                _inner.WriteByte(10);
                _bytesWritten += 2;
            }
        }
    }

    /// <summary>
    /// Static helpers only; the private constructor prevents instances.
    /// </summary>
    internal sealed class Pop3ResponseParser
    {
        private Pop3ResponseParser()
        {
        }

        /// <summary>
        /// The regex is not anchored, so it takes the first digits-whitespace-digits run anywhere
        /// in the reply. For "3 1200" this gives number 3 and size 1200. Any reply without such a
        /// run throws a protocol-violation Pop3Exception.
        /// </summary>
        public static void ParseNumberAndSize(string response, out int number, out long size)
        {
            Match match = NumberSizeRegex.Match(response);
            if (match.Success == false)
                throw new Pop3Exception("Unable to parse server response.", Pop3ExceptionStatus.ServerProtocolViolation);
            number = Convert.ToInt32(match.Groups[1].Value, CultureInfo.InvariantCulture);
            size = Convert.ToInt64(match.Groups[2].Value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same matching as ParseNumberAndSize, but the second group is the run of non-whitespace
        /// after the gap. It may be empty, so "7 " yields number 7 and uniqueId "".
        /// </summary>
        public static void ParseNumberAndUniqueId(string response, out int number, out string uniqueId)
        {
            Match match = NumberUniqueIdRegex.Match(response);
            if (match.Success == false)
                throw new Pop3Exception("Unable to parse server response.", Pop3ExceptionStatus.ServerProtocolViolation);
            number = Convert.ToInt32(match.Groups[1].Value, CultureInfo.InvariantCulture);
            uniqueId = match.Groups[2].Value;
        }

        /// <summary>
        /// The digit limits keep the conversions in range. At most 9 digits stays under
        /// Int32.MaxValue, and at most 18 digits stays under Int64.MaxValue, so Convert cannot
        /// overflow.
        /// </summary>
        private static Regex NumberSizeRegex = new Regex(@"([0-9]{1,9})\s{1,8}([0-9]{1,18})");
        private static Regex NumberUniqueIdRegex = new Regex(@"([0-9]{1,9})\s{1,8}(\S*)");
    }

    /// <summary>
    /// Owns one socket made at construction and, after UpgradeToTls, a TLS socket over it. Receive,
    /// Send and Poll use the TLS socket whenever it is set.
    /// </summary>
    internal class Pop3Channel
    {
        private const int BufferSize = 4096;
        private bool _closed;
        private readonly ISocket _socket;
        /// <summary>
        /// Number of unread bytes at the start of _buffer left by ReadLine. ReadData and ReadLine
        /// use them before receiving more.
        /// </summary>
        private int _bufferedCount;
        private readonly Pop3 _client;
        private TlsSocket _tlsSocket;

        public ISocket Socket
        {
            get { return _socket; }
        }

        public EndPoint LocalEndPoint
        {
            get { return _socket.LocalEndPoint; }
        }

        public EndPoint RemoteEndPoint
        {
            get { return _socket.RemoteEndPoint; }
        }

        public TlsSocket TlsSocket
        {
            get { return _tlsSocket; }
        }

        private byte[] _buffer = new byte[4096];

        /// <summary>
        /// The socket comes from the factory returned by svbct.cfomr, not directly from the one
        /// passed in.
        /// </summary>
        public Pop3Channel(Pop3 pop3, ISocketFactory factory)
        {
            factory = svbct.cfomr(factory, pop3.wosin);
            _client = pop3;
            _socket = factory.CreateSocket();
        }

        public void Connect(string host, int port)
        {
            // The client's Timeout is copied before connecting, so it applies to the connect call.
            _socket.Timeout = _client.Timeout;
            _socket.Connect(host, port);
            _client.wlczz(LogLevel.Info, "Info", "Connection succeeded.");
        }

        /// <summary>
        /// Repeated calls do nothing. The TLS socket is closed instead of the raw one when it
        /// exists.
        /// </summary>
        public void Close()
        {
            if (_closed == true)
                return;
            if (_tlsSocket != null)
            {
                _tlsSocket.Close();
                _closed = true;
            }
            else
            {
                _socket.Close();
                _closed = true;
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The parameters, timeout and log writer are set before Negotiate. If negotiation fails,
        /// the TLS socket is closed and cleared, so later I/O goes back to the raw socket, and the
        /// original exception is rethrown.
        /// </summary>
        public void UpgradeToTls(TlsParameters parameters)
        {
            _client.igyae(LogLevel.Info, "Info", "Upgrading connection to {0}.", parameters.crxxr());
            _tlsSocket = TlsSocket.ppxwv(_socket);
            _tlsSocket.Parameters = parameters;
            _tlsSocket.Timeout = _client.Timeout;
            _tlsSocket.LogWriter = _client.wosin;
            try
            {
                _tlsSocket.Negotiate();
            }
            catch
            {
                _tlsSocket.Close();
                _tlsSocket = null;
                throw;
            }
            _client.igyae(LogLevel.Info, "Info", "Connection upgraded to {0}.", TlsCipher.wudew(_tlsSocket.Cipher.Protocol));
        }

        /// <summary>
        /// Busy-waits in 1 ms sleeps, calling _client.tghxb on each pass, until the async operation
        /// completes.
        /// </summary>
        private void WaitForCompletion(IAsyncResult result)
        {
            while (result.IsCompleted == false)
            {
                _client.tghxb();
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Checks readability on whichever socket Receive would read from.
        /// </summary>
        internal bool Poll(int microSeconds)
        {
            ISocket socket = _tlsSocket != null ? _tlsSocket : _socket;
            return socket.Poll(microSeconds, SocketSelectMode.SelectRead);
        }

        /// <summary>
        /// Returns the number of bytes the output grew by, not the number of bytes received. After
        /// a terminator it polls for 10 ms (10000 microseconds). If bytes are waiting, it throws,
        /// or, when trailing data is tolerated, it clears the end flag so the caller keeps reading.
        /// </summary>
        public int ReadData(Pop3DataStream output, bool tolerateTrailingData)
        {
            int count;
            if (_bufferedCount > 0)
            {
                count = _bufferedCount;
                _bufferedCount = 0;
            }
            else
            {
                count = Receive(_buffer, 0, _buffer.Length);
            }

            long before = output.BytesWritten;
            output.Write(_buffer, 0, count);
            count = (int)(output.BytesWritten - before);

            if (output.EndOfData)
            {
                bool pending = Poll(10000);
                if (pending)
                {
                    if (tolerateTrailingData == false)
                        throw new Pop3Exception("Unexpected data following end of data.", Pop3ExceptionStatus.ServerProtocolViolation);
                    output.ResetEndOfData();
                }
                return count;
            }

            // Clears the end flag when data followed an earlier terminator and nothing more is
            // waiting.
            if (tolerateTrailingData)
            {
                bool pending = Poll(10000);
                if (output.DataAfterEnd && pending == false)
                    output.ResetEndOfData();
            }
            return count;
        }

        /// <summary>
        /// Returns the line without its CRLF. bytesReceived counts only bytes newly received in
        /// this call. For a buffer holding "+OK 2 320\r\nX" (12 bytes), lineEnd is 11, the first 9
        /// bytes are decoded, and "X" is moved to index 0 with _bufferedCount set to 1.
        /// </summary>
        public string ReadLine(out int bytesReceived)
        {
            bytesReceived = 0;
            int lineEnd = FindLineEnd(_buffer, 0, _bufferedCount);
            while (lineEnd < 0)
            {
                int received = Receive(_buffer, _bufferedCount, _buffer.Length - _bufferedCount);
                _bufferedCount += received;
                bytesReceived += received;
                lineEnd = FindLineEnd(_buffer, 0, _bufferedCount);
                if (lineEnd >= 0)
                    break;
                // A full 4096-byte buffer with no CRLF means the line can never fit.
                if (_bufferedCount >= _buffer.Length)
                    throw new Pop3Exception("POP3 response is too long.", Pop3ExceptionStatus.ServerProtocolViolation);
            }
            string line = _client.Encoding.GetString(_buffer, 0, lineEnd - 2);
            _bufferedCount -= lineEnd;
            Array.Copy(_buffer, lineEnd, _buffer, 0, _bufferedCount);
            return line;
        }

        /// <summary>
        /// Polls in 1-second (1000000 microsecond) steps and calls _client.tghxb while waiting. A
        /// read of 0 bytes means the peer closed the connection, which raises ConnectionClosed.
        /// </summary>
        private int Receive(byte[] buffer, int offset, int count)
        {
            while (true)
            {
                if (_client.qjkth == true)
                    _client.tghxb();
                bool readable = Poll(1000000);
                if (readable == false)
                {
                    _client.tghxb();
                    continue;
                }
                int received = _tlsSocket != null
                    ? _tlsSocket.Receive(buffer, offset, count, SocketFlags.None)
                    : _socket.Receive(buffer, offset, count, SocketFlags.None);
                if (received == 0)
                {
                    _client.wlczz(LogLevel.Info, "Info", "Connection closed.");
                    throw new Pop3Exception("The server has closed the connection.", Pop3ExceptionStatus.ConnectionClosed);
                }
                _client.avpho(LogLevel.Debug, "Info", "Received data: ", buffer, offset, received);
                return received;
            }
        }

        /// <summary>
        /// Socket Send may accept only part of the data, so the loop repeats until every byte is
        /// sent, logging each piece.
        /// </summary>
        public void Send(byte[] data)
        {
            for (int offset = 0, remaining = data.Length; remaining > 0;)
            {
                int sent = _tlsSocket != null
                    ? _tlsSocket.Send(data, offset, remaining, SocketFlags.None)
                    : _socket.Send(data, offset, remaining, SocketFlags.None);
                _client.avpho(LogLevel.Debug, "Info", "Sent data: ", data, offset, sent);
                offset += sent;
                remaining -= sent;
            }
        }

        /// <summary>
        /// Returns the index just past the LF of the first CRLF, or -1 when there is none, which
        /// includes count 0 or 1. For "+OK\r\n" it returns 5.
        /// </summary>
        private static int FindLineEnd(byte[] buffer, int offset, int count)
        {
            int end = offset + count;
            for (int i = offset + 1; i < end; i++)
            {
                if (buffer[i] == 10 && buffer[i - 1] == 13)
                {
                    return i + 1;
                }
            }
            return -1;
        }
    }

    /// <summary>
    /// Message texts; the ones with {0} are format templates for a single argument.
    /// </summary>
    internal sealed class Pop3Messages
    {
        public const string DuplicateUniqueId = "Pop3MessageCollection already contains message with unique ID '{0}'.";
        public const string DuplicateSequenceNumber = "Pop3MessageCollection already contains message with sequence number '{0}'.";
        public const string MessageNotInCollection = "Pop3MessageCollection does not contain the message.";
        public const string SequenceNumberOutOfRange = "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.";
        public const string NoFieldsSpecified = "No fields specified.";
        public const string ListDuplicateSequenceNumber = "POP3 message list contains more than one message with an identical sequence number '{0}'.";
        public const string ListDuplicateUniqueId = "POP3 message list contains more than one message with an identical unique ID '{0}'.";
        public const string ResponseTooLong = "POP3 response is too long.";
        public const string InvalidResponse = "Invalid POP3 response.";
        public const string DisposedDuringOperation = "Pop3 object was disposed while an operation was in progress.";
        public const string ObjectDisposed = "Pop3 object was disposed.";
        public const string AbortTimeoutExceeded = "Abort timeout exceeded.";
        public const string TimeoutExceeded = "Timeout exceeded.";
        public const string OperationAborted = "The operation was aborted.";
        public const string InvalidTransferType = "Invalid transfer type.";
        public const string InvalidItemType = "Invalid item type.";
        public const string InvalidProxyType = "Invalid proxy type.";
        public const string NotConnected = "Not connected to the server.";
        public const string AlreadyConnected = "Already connected to the server.";
        public const string CannotFlush = "Cannot flush control connection because the Pop3 object is {0}.";
        public const string ResponsePending = "Cannot send command to the server because the response for previous one was not received.";
        public const string InvalidLocalPath = "Local path is not a file path or you do not have permission to access it.";
        public const string MessageNumberMismatch = "Message number mismatch.";
        public const string NotLocked = "Pop3 object is not locked.";
        public const string InvalidTransferKind = "Invalid transfer type.";
        public const string UnableToParseResponse = "Unable to parse server response.";
        public const string UnclassifiableError = "Unclassifiable POP3 error.";
        public const string ConnectionClosedByServer = "The server has closed the connection.";
        public const string ReceiveError = "Error while receiving response from the server.";
        public const string SendError = "Error while sending request to the server.";
        public const string TransferError = "Error while transferring data.";
        public const string NotLoggedIn = "The operation cannot be performed before a successful login.";
        public const string AuthMethodNotSupported = "Authentication method '{0}' is not supported. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.";
        public const string AuthMethodNotSupportedByServer = "Authentication method '{0}' is not supported by the server. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.";
        public const string UnknownAuthMethod = "Unknown authentication method.";
        public const string TokenRequired = "You have to specify token for '{0}' authentication method.";
        public const string NotTokenBased = "Authentication method '{0}' is not token-based.";
        public const string NotAwaitingResponse = "Not awaiting response.";
        public const string DataAfterEndOfData = "Unexpected data following end of data.";
        public const string AlreadyAuthenticated = "Already authenticated.";
        public const string CredentialsRequired = "You have to specify username and password for '{0}' authentication method.";
        public const string StreamNotWritable = "Stream is not writable.";
        public const string BadDigestMd5Response = "Bad DIGEST-MD5 response was received from the server.";

        private Pop3Messages()
        {
        }
    }

    internal static class Pop3ProductInfo
    {
        /// <summary>
        /// Builds a new uvivq with fixed values on each call.
        /// </summary>
        public static uvivq GetProductInfo()
        {
            return new uvivq(ypbwp.Pop3, "Pop3", 8123, "R6.3", ".NET 4.0-4.8", mgyoj.Standard);
        }
    }

    /// <summary>
    /// Explicit values 0 to 3.
    /// </summary>
    internal enum Pop3SessionState
    {
        Disconnected = 0,
        Connected = 1,
        Authenticated = 2,
        Closed = 3,
    }
}
