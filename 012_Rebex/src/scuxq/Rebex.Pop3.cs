/*
 * Low-level POP3 transport and parsing helpers. Pop3Channel owns the socket, can swap in a TLS
 * socket for all later I/O, reads CRLF-terminated response lines into one 4096-byte buffer, and
 * pushes multi-line data through a Pop3DataStream. Pop3DataStream undoes dot-stuffing, spots the
 * lone "." terminator line and re-emits each line with CRLF into an inner stream. ReadLine leaves
 * any bytes past the line at the start of the shared buffer, and ReadData consumes those bytes
 * before receiving more, so a status line must be read before its data. Pop3ResponseParser pulls
 * numbers and IDs out of response text, and the remaining types hold message texts and response
 * kinds.
 */
namespace scuxq
{
    using System.Net.Sockets;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Net;
    using System.Security.Cryptography;
    using System.Threading;
    using System.Globalization;
    using System;
    using Rebex;
    using Rebex.Net;
    
    internal static class Pop3ProductInfo
    {
        public static jelrd Create()
        {
            // Every call builds a new jelrd from the same constant arguments.
            return new jelrd((luogu)256, "Pop3", 8581, "7.0.8581", ".NET Framework 4.0-4.8", (vpcry)0);
        }
    }
    /// <summary>
    /// Receives data one line piece at a time through kqdku, with a flag marking whether the piece
    /// ends a line. It writes the unescaped bytes to the inner stream and records when the
    /// end-of-data line has been seen.
    /// </summary>
    internal class Pop3DataStream: ykjxe
    {
        /// <summary>
        /// Owned by this stream: closing this stream closes it too.
        /// </summary>
        private readonly Stream inner;
        private long bytesWritten;
        private bool endOfData;
        private bool dataAfterEnd;
        /// <summary>
        /// When true, every CR byte inside a piece is treated as a line break, and the CR itself is
        /// dropped.
        /// </summary>
        private bool splitAtCarriageReturn;
        public bool SplitAtCarriageReturn
        {
            get
            {
                return splitAtCarriageReturn;
            }
            set
            {
                splitAtCarriageReturn = value;
            }
        }
        /// <summary>
        /// Tells whether the next piece begins a new line, which is the only place a leading dot is
        /// examined; it starts true because the first byte begins a line.
        /// </summary>
        private bool atLineStart = true;
        public Pop3DataStream(Stream inner)
        {
            this.inner = inner;
        }
        public long BytesWritten
        {
            get {
                return bytesWritten;
            }
        }
        public bool EndOfData
        {
            get {
                return endOfData;
            }
        }
        public bool DataAfterEnd
        {
            get {
                return dataAfterEnd;
            }
        }
        /// <summary>
        /// The base cleanup runs first, then the inner stream is closed.
        /// </summary>
        protected override void xwcjm()
        {
            base.xwcjm();
            inner.Close();
        }
        /// <summary>
        /// Only the end flag is cleared; DataAfterEnd keeps its value until another terminator line
        /// is seen.
        /// </summary>
        public void ResetEndOfData()
        {
            endOfData = false;
        }
        protected override void kqdku(byte[] buffer, int offset, int count, bool endOfLine)
        {
            // Any piece arriving after the terminator is flagged, but it is still processed and
            // written below.
            if (endOfData)
            {
                dataAfterEnd = true;
            }
            if (splitAtCarriageReturn)
            {
                int i = 0;
                while (i < count)
                {
                    // On a CR, the text before it is passed back into kqdku as a complete line,
                    // and scanning resumes after the CR. For example, "ab\rcd" with endOfLine true
                    // writes "ab" CRLF and then "cd" CRLF. If the CR is the last byte, the method
                    // returns after the recursive call, so only one CRLF is written.
                    if (buffer[offset + i] == '\x000D')
                    {
                        kqdku(buffer, offset, i, true);
                        i++;
                        offset += i;
                        count -= i;
                        if (count == 0)
                        {
                            return;
                        }
                        // Set to -1 because the i++ below brings it back to 0, so the scan
                        // restarts at the first byte after the CR.
                        i = -1;
                    }
                    i++;
                }
            }
            // A dot at the start of a line is either the terminator or a stuffing dot that is
            // removed. For example, "..x" is written as ".x".
            if (atLineStart && count > 0 && buffer[offset] == '.')
            {
                // A one-byte "." piece marks the end of data: nothing is written, and any earlier
                // data-after-end flag is cleared.
                if (count == 1)
                {
                    endOfData = true;
                    dataAfterEnd = false;
                    atLineStart = endOfLine;
                    return;
                }
                offset++;
                count--;
            }
            atLineStart = endOfLine;
            inner.Write(buffer, offset, count);
            bytesWritten += (long)count;
            // Line ends are always written as CRLF and counted in BytesWritten, so the count
            // reflects output bytes, not received bytes.
            if (endOfLine)
            {
                inner.WriteByte((byte)'\x000D');
                inner.WriteByte((byte)'\x000A');
                bytesWritten += 2L;
            }
        }
    }
    internal sealed class Pop3ResponseParser
    {
        /// <summary>
        /// Not anchored, so the first run of up to 9 digits, whitespace and up to 18 digits
        /// anywhere in the line matches. For "+OK 3 1205", that gives 3 and 1205. These digit
        /// limits keep the Int32 and Int64 conversions within range.
        /// </summary>
        private static Regex numberAndSizeRegex = new Regex("([0-9]{1,9})\\s{1,8}([0-9]{1,18})", RegexOptions.None);
        /// <summary>
        /// The ID group is \S*, so a number followed only by whitespace yields an empty unique ID
        /// instead of a failure.
        /// </summary>
        private static Regex numberAndIdRegex = new Regex("([0-9]{1,9})\\s{1,8}(\\S*)", RegexOptions.None);
        
        private Pop3ResponseParser()
        {
        }
        /// <summary>
        /// Throws Pop3Exception with ServerProtocolViolation when no number pair is found.
        /// </summary>
        public static void ParseNumberAndSize(string response, out int sequenceNumber, out long size)
        {
            Match match = numberAndSizeRegex.Match(response);
            if (!match.Success)
            {
                throw new Pop3Exception("Unable to parse server response.", Pop3ExceptionStatus.ServerProtocolViolation);
            }
            sequenceNumber = Convert.ToInt32(match.Groups[1].Value, CultureInfo.InvariantCulture);
            size = Convert.ToInt64(match.Groups[2].Value, CultureInfo.InvariantCulture);
        }
        public static void ParseNumberAndUniqueId(string response, out int sequenceNumber, out string uniqueId)
        {
            Match match = numberAndIdRegex.Match(response);
            if (!match.Success)
            {
                throw new Pop3Exception("Unable to parse server response.", Pop3ExceptionStatus.ServerProtocolViolation);
            }
            sequenceNumber = Convert.ToInt32(match.Groups[1].Value, CultureInfo.InvariantCulture);
            uniqueId = match.Groups[2].Value;
        }
    }
    /// <summary>
    /// Wraps one connection. The raw socket stays in socket, while activeSocket is the one used for
    /// I/O and becomes the TLS socket after Secure.
    /// </summary>
    internal class Pop3Channel
    {
        private const int BufferSize = 4096;
        private bool closed;
        private readonly ISocket socket;
        private ISocket activeSocket;
        private int bufferedLength;
        private readonly Pop3 owner;
        public ISocket Socket
        {
            get {
                return socket;
            }
        }
        public System.Net.EndPoint LocalEndPoint
        {
            get {
                return socket.LocalEndPoint;
            }
        }
        public System.Net.EndPoint RemoteEndPoint
        {
            get {
                return socket.RemoteEndPoint;
            }
        }
        /// <summary>
        /// Returns null while activeSocket is not a TlsSocket, for example before Secure has been
        /// called.
        /// </summary>
        public TlsSocket TlsSocket
        {
            get {
                return activeSocket as TlsSocket;
            }
        }
        /// <summary>
        /// Shared by ReadLine and ReadData; bufferedLength bytes at its start are data that has
        /// been received but not yet consumed.
        /// </summary>
        private byte[] buffer = new byte[4096];
        /// <summary>
        /// The factory is first passed through nqgol.qbsoe with the owner's wpymg, and the socket
        /// is created from the result.
        /// </summary>
        public Pop3Channel(Pop3 pop3, ISocketFactory factory)
        {
            factory = nqgol.qbsoe(factory, pop3.wpymg);
            owner = pop3;
            socket = factory.CreateSocket();
            activeSocket = socket;
        }
        /// <summary>
        /// The owner's timeout is applied before connecting, so it also governs the connect
        /// attempt.
        /// </summary>
        public void Connect(string serverName, int serverPort)
        {
            socket.Timeout = owner.Timeout;
            socket.Connect(serverName, serverPort);
            owner.uwrot(LogLevel.Debug, "Info", "Connection succeeded.");
        }
        /// <summary>
        /// Repeated calls do nothing after the first one.
        /// </summary>
        public void Close()
        {
            if (closed)
            {
                return;
            }
            activeSocket.Close();
            closed = true;
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Endpoint properties still read the raw socket, but reads, writes and polls from here on
        /// go through the returned socket.
        /// </summary>
        public void Secure(TlsParameters parameters)
        {
            activeSocket = nqgol.reuoc(owner, owner.Settings, owner.Timeout, socket, parameters);
        }
        internal bool Poll(int microSeconds)
        {
            return activeSocket.Poll(microSeconds, SocketSelectMode.SelectRead);
        }
        /// <summary>
        /// Returns how much the output's BytesWritten grew, which is not the number of bytes read
        /// from the socket.
        /// </summary>
        public int ReadData(Pop3DataStream output, bool allowDataAfterEnd)
        {
            int length;
            // Bytes left over by ReadLine are used before the socket is read again.
            if (bufferedLength > 0)
            {
                length = bufferedLength;
                bufferedLength = 0;
            }
            else
            {
                length = Receive(buffer, 0, buffer.Length);
            }
            long written = output.BytesWritten;
            output.Write(buffer, 0, length);
            length = (int)(output.BytesWritten - written);
            // After the terminator, a 10 ms poll checks whether more bytes are already waiting.
            // Such bytes raise an exception unless allowDataAfterEnd is set; in that case the end
            // flag is cleared instead.
            if (output.EndOfData)
            {
                if (!Poll(10000))
                {
                    return length;
                }
                if (!allowDataAfterEnd)
                {
                    throw new Pop3Exception("Unexpected data following end of data.", Pop3ExceptionStatus.ServerProtocolViolation);
                }
                output.ResetEndOfData();
                return length;
            }
            if (!allowDataAfterEnd)
            {
                return length;
            }
            // A 10 ms poll checks whether more bytes are waiting.
            bool moreData = Poll(10000);
            if (!output.DataAfterEnd || moreData)
            {
                return length;
            }
            output.ResetEndOfData();
            return length;
        }
        /// <summary>
        /// received counts only bytes newly taken from the socket during this call.
        /// </summary>
        public string ReadLine(out int received)
        {
            received = 0;
            int lineEnd = FindLineEnd(buffer, 0, bufferedLength);
            while (lineEnd < 0)
            {
                // Reads append after the bytes already buffered, and the search for CRLF rescans
                // the whole buffer.
                int count = Receive(buffer, bufferedLength, buffer.Length - bufferedLength);
                bufferedLength += count;
                received += count;
                lineEnd = FindLineEnd(buffer, 0, bufferedLength);
                if (lineEnd >= 0)
                {
                    break;
                }
                // A line that does not end within the full 4096-byte buffer is rejected.
                if (bufferedLength >= buffer.Length)
                {
                    throw new Pop3Exception("POP3 response is too long.", Pop3ExceptionStatus.ServerProtocolViolation);
                }
            }
            // The CRLF is excluded. For example, with "+OK\r\nAB" buffered, lineEnd is 5, the line
            // is "+OK", and "AB" is shifted to the start of the buffer with bufferedLength set to
            // 2.
            string line = owner.Encoding.GetString(buffer, 0, lineEnd - 2);
            bufferedLength -= lineEnd;
            Array.Copy(buffer, lineEnd, buffer, 0, bufferedLength);
            return line;
        }
        /// <summary>
        /// Waits for readable data in 1-second polls, calling the owner's ubigj after each empty
        /// poll, and returns only after Receive returns some bytes.
        /// </summary>
        private int Receive(byte[] data, int offset, int count)
        {
            while (true)
            {
                if (owner.lmygn)
                {
                    owner.ubigj();
                }
                if (!Poll(1000000))
                {
                    owner.ubigj();
                    continue;
                }
                int received = activeSocket.Receive(data, offset, count, SocketFlags.None);
                // Zero bytes means the peer closed the connection; this is logged, then reported
                // as ConnectionClosed.
                if (received == 0)
                {
                    owner.uwrot(LogLevel.Debug, "Info", "Connection closed.");
                    throw new Pop3Exception("The server has closed the connection.", Pop3ExceptionStatus.ConnectionClosed);
                }
                owner.amuyo(LogLevel.Verbose, "Info", "Received data: ", data, offset, received);
                return received;
            }
        }
        /// <summary>
        /// Send may accept fewer bytes than requested, so it loops until all bytes are sent and
        /// logs each sent chunk.
        /// </summary>
        public void Send(byte[] data)
        {
            int offset = 0;
            int count = data.Length;
            while (count > 0)
            {
                int sent = activeSocket.Send(data, offset, count, SocketFlags.None);
                owner.amuyo(LogLevel.Verbose, "Info", "Sent data: ", data, offset, sent);
                offset += sent;
                count -= sent;
            }
        }
        /// <summary>
        /// Returns the index just past the LF of the first CRLF, or -1 if there is none; a lone LF
        /// is not accepted. For "AB\r\n", it returns 4.
        /// </summary>
        private static int FindLineEnd(byte[] data, int offset, int count)
        {
            int end = offset + count;
            // The scan starts one byte past the offset so that data[i - 1] stays inside the range.
            int i = offset + 1;
            while (i < end)
            {
                if (data[i] == 10 && data[i - 1] == 13)
                {
                    return i + 1;
                }
                i++;
            }
            return -1;
        }
    }
    /// <summary>
    /// Texts with a {0} placeholder expect one formatting argument; the private constructor
    /// prevents instances.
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
        public const string PreviousResponsePending = "Cannot send command to the server because the response for previous one was not received.";
        public const string InvalidLocalPath = "Local path is not a file path or you do not have permission to access it.";
        public const string MessageNumberMismatch = "Message number mismatch.";
        public const string NotLocked = "Pop3 object is not locked.";
        public const string TransferTypeInvalid = "Invalid transfer type.";
        public const string UnableToParseResponse = "Unable to parse server response.";
        public const string UnclassifiableError = "Unclassifiable POP3 error.";
        public const string ConnectionClosedByServer = "The server has closed the connection.";
        public const string ReceiveError = "Error while receiving response from the server.";
        public const string SendError = "Error while sending request to the server.";
        public const string TransferError = "Error while transferring data.";
        public const string NotLoggedIn = "The operation cannot be performed before a successful login.";
        public const string AuthMethodNotSupported = "Authentication method \'{0}\' is not supported. Consider using \'Auto\' or use another method from the list returned by GetSupportedAuthenticationMethods.";
        public const string AuthMethodNotSupportedByServer = "Authentication method \'{0}\' is not supported by the server. Consider using \'Auto\' or use another method from the list returned by GetSupportedAuthenticationMethods.";
        public const string UnknownAuthMethod = "Unknown authentication method.";
        public const string TokenRequired = "You have to specify token for \'{0}\' authentication method.";
        public const string NotTokenBased = "Authentication method \'{0}\' is not token-based.";
        public const string AuthenticationFailed = "Authentication failed.";
        public const string NotAwaitingResponse = "Not awaiting response.";
        public const string UnexpectedDataAfterEnd = "Unexpected data following end of data.";
        public const string AlreadyAuthenticated = "Already authenticated.";
        public const string CredentialsRequired = "You have to specify username and password for \'{0}\' authentication method.";
        public const string StreamNotWritable = "Stream is not writable.";
        public const string BadDigestMd5Response = "Bad DIGEST-MD5 response was received from the server.";
        
        private Pop3Messages()
        {
        }
    }
    /// <summary>
    /// None is 0 and is therefore the default value of an unset field of this type.
    /// </summary>
    internal enum Pop3ResponseKind: int
    {
        None = 0,
        Ok = 1,
        Error = 2,
        Continuation = 3,
    }
}
