/*
 * Implements the connection side of a POP3 client: it reads CRLF-terminated status lines and
 * multi-line data blocks over a plain or TLS socket, removes dot-stuffing from the data, and
 * parses number-plus-value listing lines. ControlConnection.ReadLine buffers incoming bytes and
 * returns one decoded line. Any bytes left over after that line are handed first to ReadData.
 * ReadData pushes them through a DotUnstuffingStream, which strips escape dots and raises an
 * end-of-data flag at a lone-dot line. UpgradeToTls wraps the existing socket, and from then on
 * Send, Receive and Poll all go through the TLS layer. ResponseParser, Messages, ProductInfo and
 * SessionState are small stateless helpers.
 */
using System;
using System.IO;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Globalization;

using Rebex;
using Rebex.Net;
using Rebex.Mail;

namespace oflwg
{
    /// <summary>
    /// Receives data in pieces, each flagged with whether it ends a line, and writes them to the
    /// wrapped stream with any leading escape dot removed and CRLF restored after each line. A line
    /// holding only a dot is treated as the end of the data and is not written.
    /// </summary>
    class DotUnstuffingStream : uzxcl
    {
        Stream output;
        /// <summary>
        /// Counts every byte written to the output, including the CRLF appended after each line.
        /// </summary>
        long bytesWritten;
        bool endOfData;
        /// <summary>
        /// Set when a piece arrives while endOfData is already true, and cleared whenever a new
        /// terminator is seen.
        /// </summary>
        bool dataAfterEnd;
        bool splitOnCarriageReturn;

        /// <summary>
        /// When true, a bare CR inside a piece also ends a line, and the CR itself is dropped.
        /// </summary>
        public bool SplitOnCarriageReturn
        {
            get { return splitOnCarriageReturn; }
            set { splitOnCarriageReturn = value; }
        }

        /// <summary>
        /// Starts true so the very first byte of the data is checked for a leading dot.
        /// </summary>
        bool atLineStart = true;
        /// <summary>
        /// Remembers a dot that began a line but arrived as a one-byte piece without a line end, so
        /// it could not yet be classified.
        /// </summary>
        bool pendingDot;

        public DotUnstuffingStream(Stream output)
        {
            this.output = output;
        }

        public long BytesWritten
        {
            get { return bytesWritten; }
        }

        public bool IsEndOfData
        {
            get { return endOfData; }
        }

        public bool HasDataAfterEnd
        {
            get { return dataAfterEnd; }
        }

        /// <summary>
        /// Closing this stream also closes the wrapped output, so the caller must not keep using
        /// that output afterwards.
        /// </summary>
        protected override void yvqni()
        {
            base.yvqni();
            output.Close();
        }

        /// <summary>
        /// Clears only the end flag; dataAfterEnd and the line-start state are left as they are.
        /// </summary>
        public void ResetEndOfData()
        {
            endOfData = false;
        }

        /// <summary>
        /// Processes one piece. For example, a one-byte ".\r\n"-style line ends the data, "..x" is
        /// written as ".x" followed by CRLF, and "ab" is written unchanged.
        /// </summary>
        protected override void tvzag(byte[] buffer, int offset, int count, bool lineEnd)
        {
            if (endOfData)
            {
                dataAfterEnd = true;
            }

            if (splitOnCarriageReturn)
            {
                for (int i = 0; i < count; i++)
                {
                    if (buffer[offset + i] == '\r')
                    {
                        // Handles the text before the CR as a complete line. The rest is then
                        // processed with the original lineEnd flag, so "ab\rcd" writes "ab", CRLF,
                        // then "cd".
                        tvzag(buffer, offset, i, true);

                        i++;
                        offset += i;
                        count -= i;

                        if (count == 0)
                        {
                            return;
                        }

                        // Set to -1 so the loop's increment restarts the scan at index 0 of the
                        // shortened piece.
                        i = -1;
                    }
                }
            }

            // A leading dot that arrived alone without a line end is resolved by the next piece:
            // an empty line end makes it the terminator, anything else makes it an escape.
            if (pendingDot && (count > 0 || lineEnd))
            {
                // When count is positive, control falls through with atLineStart already false, so
                // the held dot is dropped and the next byte is written even if it is also a dot.
                pendingDot = false;
                if (count == 0)
                {
                    endOfData = true;
                    dataAfterEnd = false;
                    atLineStart = true;
                    return;
                }
            }

            if (atLineStart && count > 0)
            {
                if (buffer[offset] == '.')
                {
                    // A lone dot split from its line end must wait for the next piece, because a
                    // line that continues after it makes the dot an escape instead.
                    if (count == 1)
                    {
                        if (!lineEnd)
                        {
                            pendingDot = true;
                            atLineStart = false;
                            return;
                        }

                        // The terminator line is consumed without being written and without adding
                        // to bytesWritten.
                        endOfData = true;
                        dataAfterEnd = false;
                        atLineStart = lineEnd;
                        return;
                    }

                    // Drops the escape dot from a dot-stuffed line and keeps the rest of the line.
                    offset++; count--;
                }
            }

            atLineStart = lineEnd;

            output.Write(buffer, offset, count);
            bytesWritten += count;

            if (lineEnd)
            {
                // CRLF is written here rather than copied from the input, so a line split on a
                // bare CR also comes out ending in CRLF.
                output.WriteByte((byte)'\r');
                output.WriteByte((byte)'\n');

                bytesWritten += 2;
            }
        }
    }

    /// <summary>
    /// Extracts the sequence number and value from a single listing line, throwing a
    /// protocol-violation Pop3Exception when the line does not match.
    /// </summary>
    internal sealed class ResponseParser
    {
        /// <summary>
        /// Up to 9 digits always fits Int32 and up to 18 digits always fits Int64, so the Convert
        /// calls cannot overflow on a matching line.
        /// </summary>
        const string ListLinePattern = "([0-9]{1,9})\\s{1,8}([0-9]{1,18})";
        const string UniqueIdLinePattern = "([0-9]{1,9})\\s{1,8}(\\S*)";

        static Regex listLineRegex = new Regex(ListLinePattern);
        static Regex uniqueIdLineRegex = new Regex(UniqueIdLinePattern);

        private ResponseParser()
        {
        }

        public static void ParseListLine(string line, out int sequenceNumber, out long size)
        {
            // The pattern is not anchored, so it matches the first suitable run anywhere in the
            // line; "3 120" gives sequence 3 and size 120.
            Match match = listLineRegex.Match(line);
            if (!match.Success)
            {
                throw new Pop3Exception(Messages.UnableToParseResponse, Pop3ExceptionStatus.ServerProtocolViolation);
            }

            sequenceNumber = Convert.ToInt32(match.Groups[1].Value, CultureInfo.InvariantCulture);
            size = Convert.ToInt64(match.Groups[2].Value, CultureInfo.InvariantCulture);
        }

        public static void ParseUniqueIdLine(string line, out int sequenceNumber, out string uniqueId)
        {
            Match match = uniqueIdLineRegex.Match(line);
            if (!match.Success)
            {
                throw new Pop3Exception(Messages.UnableToParseResponse, Pop3ExceptionStatus.ServerProtocolViolation);
            }

            sequenceNumber = Convert.ToInt32(match.Groups[1].Value, CultureInfo.InvariantCulture);
            // Because the ID group is \S*, a line with whitespace but no ID after the number
            // yields an empty unique ID instead of failing.
            uniqueId = match.Groups[2].Value;
        }
    }

    /// <summary>
    /// Owns the socket to the server, an optional TLS layer over it, and a 4096-byte receive buffer
    /// shared by line reads and data reads.
    /// </summary>
    internal class ControlConnection
    {
        ISocket socket;
        TlsSocket tlsSocket;

        public ISocket Socket
        {
            get { return socket; }
        }

        public EndPoint LocalEndPoint
        {
            get { return socket.LocalEndPoint; }
        }

        public EndPoint RemoteEndPoint
        {
            get { return socket.RemoteEndPoint; }
        }

        public TlsSocket SecureSocket
        {
            get { return tlsSocket; }
        }

        bool closed;
        const int BufferSize = 4096;
        /// <summary>
        /// Holds received bytes that have not been consumed yet, always starting at index 0, with
        /// bufferedCount as their length.
        /// </summary>
        byte[] buffer = new byte[BufferSize];
        TlsDebugLevel tlsDebugLevel = TlsDebugLevel.Medium;
        int bufferedCount;
        readonly Pop3 client;

        EventHandler<TlsDebugEventArgs> tlsDebugHandler;
        EventHandler<TlsDebugEventArgs> tlsDebugForwarder;

        public ControlConnection(Pop3 client, ISocketFactory factory)
        {
            // The factory is passed through cgjtj.bfyml together with client.qwjhp before the
            // socket is created.
            factory = cgjtj.bfyml(factory, client.qwjhp);

            this.client = client;
            socket = factory.CreateSocket();
        }

        public void Connect(string host, int port)
        {
            // The timeout is copied from the client before connecting, so it applies to the
            // connect call itself.
            socket.Timeout = client.Timeout;
            socket.Connect(host, port);

            client.cjdsh(LogLevel.Info, "Info", "Connection succeeded.");
        }

        /// <summary>
        /// Closes the TLS layer when present, otherwise the plain socket; the closed flag turns any
        /// repeated call into a no-op.
        /// </summary>
        public void Close()
        {
            if (closed)
            {
                return;
            }

            if (tlsSocket != null)
            {
                tlsSocket.Close();
                closed = true;
                GC.SuppressFinalize(this);
            }
            else
            {
                socket.Close();
                closed = true;
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Stores the level and handler even when no TLS socket exists yet; UpgradeToTls reapplies
        /// them once the TLS layer is created.
        /// </summary>
        public void SetTlsDebug(TlsDebugLevel level, EventHandler<TlsDebugEventArgs> handler)
        {
            tlsDebugHandler = handler;
            tlsDebugLevel = level;

            if (tlsSocket == null)
            {
                return;
            }

            // The forwarder is attached only once, and only when a handler is supplied.
            if (tlsDebugForwarder == null)
            {
                if (handler == null)
                {
                    return;
                }

                tlsDebugForwarder = OnTlsDebug;
                tlsSocket.DebugLevel = level;
                tlsSocket.dvyvj(tlsDebugForwarder);
            }

            else if (handler != null)
            {
                tlsSocket.DebugLevel = level;
            }

            else
            {
                // A null handler detaches the forwarder and turns TLS debugging off.
                tlsSocket.DebugLevel = TlsDebugLevel.None;
                tlsSocket.jeshm(tlsDebugForwarder);
                tlsDebugForwarder = null;
            }
        }

        void OnTlsDebug(object sender, TlsDebugEventArgs e)
        {
            // Copying to a local means the null check and the invocation use the same delegate
            // even if the field changes in between.
            EventHandler<TlsDebugEventArgs> handler = tlsDebugHandler;
            if (handler == null)
            {
                return;
            }

            // Events are re-raised with the client as sender instead of the TLS socket.
            handler(client, e);
        }

        /// <summary>
        /// Wraps the already connected socket in TLS and negotiates it, applying debug settings,
        /// parameters, timeout and log writer before the handshake starts.
        /// </summary>
        public void UpgradeToTls(TlsParameters parameters)
        {
            client.uptsb(LogLevel.Info, "Info", "Upgrading connection to {0}.", parameters.zfqvc());

            tlsSocket = TlsSocket.jspoy(socket);
            SetTlsDebug(tlsDebugLevel, tlsDebugHandler);

            tlsSocket.Parameters = parameters;
            tlsSocket.Timeout = client.Timeout;
            tlsSocket.LogWriter = client.qwjhp;

            try
            {
                tlsSocket.Negotiate();
            }
            catch
            {
                // On a failed handshake the TLS layer is dropped before rethrowing, so later calls
                // do not use a half-negotiated socket.
                tlsSocket.Close();
                tlsSocket = null;
                throw;
            }

            client.uptsb(LogLevel.Info, "Info", "Connection upgraded to {0}.", TlsCipher.ykaaq(tlsSocket.Cipher.Protocol));
        }

        /// <summary>
        /// Spins until the async operation completes, calling client.atovr and sleeping 1 ms
        /// between checks.
        /// </summary>
        void WaitForCompletion(IAsyncResult result)
        {
            while (!result.IsCompleted)
            {
                client.atovr();
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Returns the next line without its CRLF. bytesReceived reports only bytes read from the
        /// network during this call, not bytes that were already buffered.
        /// </summary>
        public string ReadLine(out int bytesReceived)
        {
            bytesReceived = 0;

            int lineEnd = FindLineEnd(buffer, 0, bufferedCount);
            while (lineEnd < 0)
            {
                int received = Receive(buffer, bufferedCount, buffer.Length - bufferedCount);

                bufferedCount += received;
                bytesReceived += received;

                lineEnd = FindLineEnd(buffer, 0, bufferedCount);
                if (lineEnd >= 0)
                {
                    break;
                }

                // A full buffer with no CRLF means the line exceeds 4096 bytes, and reading stops
                // with an error.
                if (bufferedCount >= buffer.Length)
                {
                    throw new Pop3Exception(Messages.ResponseTooLong, Pop3ExceptionStatus.ServerProtocolViolation);
                }
            }

            // For example, with "+OK\r\nab" buffered (7 bytes), lineEnd is 5, the line is "+OK",
            // and "ab" is moved to the front with bufferedCount 2.
            string line = client.Encoding.GetString(buffer, 0, lineEnd - 2);
            bufferedCount -= lineEnd;
            Array.Copy(buffer, lineEnd, buffer, 0, bufferedCount);
            return line;
        }

        /// <summary>
        /// Polls whichever layer Receive would read from, so readiness matches the next read.
        /// </summary>
        internal bool Poll(int microseconds)
        {
            ISocket active = socket;
            if (tlsSocket != null)
            {
                active = tlsSocket;
            }

            return active.Poll(microseconds, SocketSelectMode.SelectRead);
        }

        /// <summary>
        /// Feeds one chunk of data into the unstuffing stream and returns how many bytes it wrote.
        /// This count can differ from the bytes received, because escape dots are dropped and the
        /// terminator is not written.
        /// </summary>
        public int ReadData(DotUnstuffingStream output, bool allowTrailingData)
        {
            int count;
            // Bytes left over from ReadLine are consumed first, so data that arrived together with
            // the status line is not lost.
            if (bufferedCount > 0)
            {
                count = bufferedCount;
                bufferedCount = 0;
            }
            else
            {
                count = Receive(buffer, 0, buffer.Length);
            }

            long before = output.BytesWritten;
            output.Write(buffer, 0, count);
            count = (int)(output.BytesWritten - before);

            if (output.IsEndOfData)
            {
                // After the terminator, waits 10 ms to see whether the server sent anything
                // further.
                bool moreData = Poll(10000);

                if (moreData)
                {
                    if (!allowTrailingData)
                    {
                        throw new Pop3Exception(Messages.DataAfterEnd, Pop3ExceptionStatus.ServerProtocolViolation);
                    }

                    // When trailing data is allowed, clearing the flag lets the caller keep
                    // reading.
                    output.ResetEndOfData();
                }
            }
            else if (allowTrailingData)
            {
                bool pending = Poll(10000);
                if (output.HasDataAfterEnd && !pending)
                {
                    output.ResetEndOfData();
                }
            }

            return count;
        }

        /// <summary>
        /// Waits in one-second polls until the socket is readable, calling client.atovr on every
        /// idle round, then performs a single read.
        /// </summary>
        int Receive(byte[] data, int offset, int count)
        {
            bool readable;

            while (true)
            {
                // When client.dpkbq is set, atovr also runs before each poll, not only after a
                // poll that timed out.
                if (client.dpkbq)
                {
                    client.atovr();
                }

                readable = Poll(1000000);
                if (readable)
                {
                    break;
                }

                client.atovr();
            }

            int received;
            if (tlsSocket != null)
            {
                received = tlsSocket.Receive(data, offset, count, SocketFlags.None);
            }
            else
            {
                received = socket.Receive(data, offset, count, SocketFlags.None);
            }

            // A zero-byte read means the peer closed the connection, so it is logged and reported
            // as ConnectionClosed.
            if (received == 0)
            {
                client.cjdsh(LogLevel.Info, "Info", "Connection closed.");
                throw new Pop3Exception(Messages.ServerClosedConnection, Pop3ExceptionStatus.ConnectionClosed);
            }

            client.ojdnr(LogLevel.Debug, "Info", "Received data: ", data, offset, received);
            return received;
        }

        /// <summary>
        /// Loops because a single Send may accept fewer bytes than requested; each chunk is logged
        /// and the offset advanced until all bytes are sent.
        /// </summary>
        public void Send(byte[] data)
        {
            byte[] bytes = data;
            int offset = 0, remaining = bytes.Length;

            while (remaining > 0)
            {
                int sent;

                if (tlsSocket != null)
                {
                    sent = tlsSocket.Send(bytes, offset, remaining, SocketFlags.None);
                }
                else
                {
                    sent = socket.Send(bytes, offset, remaining, SocketFlags.None);
                }

                client.ojdnr(LogLevel.Debug, "Info", "Sent data: ", bytes, offset, sent);

                offset += sent;
                remaining -= sent;
            }
        }

        /// <summary>
        /// Returns the index just past the first CRLF within the range, or -1 if there is none;
        /// starting at offset+1 means at least two bytes are needed for a match.
        /// </summary>
        static int FindLineEnd(byte[] data, int offset, int count)
        {
            int end = offset + count;
            for (int i = offset + 1; i < end; i++)
            {
                if (data[i] == (byte)'\n' && data[i - 1] == (byte)'\r')
                {
                    return i + 1;
                }
            }

            return -1;
        }
    }

    /// <summary>
    /// Exception message texts; the entries containing {0} are format strings that expect one
    /// argument.
    /// </summary>
    internal sealed class Messages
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
        public const string ResponseNotReceived = "Cannot send command to the server because the response for previous one was not received.";
        public const string InvalidLocalPath = "Local path is not a file path or you do not have permission to access it.";
        public const string MessageNumberMismatch = "Message number mismatch.";
        public const string NotLocked = "Pop3 object is not locked.";
        public const string TransferTypeInvalid = "Invalid transfer type.";
        public const string UnableToParseResponse = "Unable to parse server response.";
        public const string UnclassifiableError = "Unclassifiable POP3 error.";
        public const string ServerClosedConnection = "The server has closed the connection.";
        public const string ReceiveError = "Error while receiving response from the server.";
        public const string SendError = "Error while sending request to the server.";
        public const string TransferError = "Error while transferring data.";
        public const string NotLoggedIn = "The operation cannot be performed before a successful login.";
        public const string AuthMethodNotSupported = "Authentication method '{0}' is not supported. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.";
        public const string AuthMethodNotSupportedByServer = "Authentication method '{0}' is not supported by the server. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.";
        public const string UnknownAuthMethod = "Unknown authentication method.";
        public const string TokenRequired = "You have to specify token for '{0}' authentication method.";
        public const string NotTokenBased = "Authentication method '{0}' is not token-based.";
        public const string AuthenticationFailed = "Authentication failed.";
        public const string NotAwaitingResponse = "Not awaiting response.";
        public const string DataAfterEnd = "Unexpected data following end of data.";
        public const string AlreadyAuthenticated = "Already authenticated.";
        public const string CredentialsRequired = "You have to specify username and password for '{0}' authentication method.";
        public const string StreamNotWritable = "Stream is not writable.";
        public const string BadDigestMd5Response = "Bad DIGEST-MD5 response was received from the server.";

        private Messages()
        {
        }
    }

    /// <summary>
    /// Each call builds a new ppckq from fixed arguments.
    /// </summary>
    static class ProductInfo
    {
        public static ppckq Create()
        {
            return new ppckq(ftjgx.RebexMail, "Pop3", 9272, "R5.18", ".NET Compact Framework 3.9", ryivn.Gui);
        }
    }

    /// <summary>
    /// Explicit values 0 to 3 keep the numbering stable if members are reordered.
    /// </summary>
    enum SessionState
    {
        Idle = 0,
        Connected = 1,
        Authenticated = 2,
        Busy = 3,
    }
}
