/*
 * Wraps one client socket for an IMAP session. The constructor connects, either through the given
 * proxy factory or through a new default one, and UpgradeToTls can later put a TlsSocket on top of
 * that socket. From then on every poll, receive, send and close goes through the TLS layer instead
 * of the raw socket. Incoming bytes collect in a growable buffer: ReadLine takes one
 * CRLF-terminated line at a time, and Read empties the buffer before it touches the network, so
 * callers can mix both. Every wait (for the connect, or for readable data) keeps calling the
 * owning Imap object's Step method, and all traffic is logged through its Debug method.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Imap.Internal
{
    /// <summary>
    /// Each instance owns one connected socket and at most one TLS layer on it. The Imap object
    /// passed in supplies logging, encoding, timeout and the Step calls made while waiting.
    /// </summary>
    internal class ImapConnection
    {
        // remembers whether object was disposed
        private bool _disposed = false;

        /// <summary>
        /// Initial capacity of _buffer.
        /// </summary>
        private const int ResponseBufferInitialLength = 32768;

        /// <summary>
        /// Raw connected socket, set only after the connect succeeds; it stays underneath _tls once
        /// TLS has started.
        /// </summary>
        private Rebex.Net.ISocket _socket;
        /// <summary>
        /// Captured once at connect time, unlike LocalEndPoint, which asks the socket on every
        /// read.
        /// </summary>
        private System.Net.EndPoint _remoteEndPoint;
        // Buffer for storing responses from Imap.ReadResponse;
        private byte[] _buffer = new byte[ResponseBufferInitialLength];
        /// <summary>
        /// Count of bytes at the start of _buffer that have arrived but are not consumed yet.
        /// ReadLine and Read always shift leftovers back to index 0, so this is both the count and
        /// the next write position.
        /// </summary>
        private int _bufferLength = 0;

        private Rebex.Net.Imap _imap;

        /// <summary>
        /// Null until UpgradeToTls succeeds; while it is non-null it replaces _socket for every
        /// poll, receive, send and close.
        /// </summary>
        private Rebex.Net.TlsSocket _tls;
        /// <summary>
        /// The level and handler are kept here so that SetTlsDebug can be called before TLS starts
        /// and still take effect in UpgradeToTls.
        /// </summary>
        private Rebex.Net.TlsDebugLevel _tlsDebugLevel = Rebex.Net.TlsDebugLevel.Error;
        private Rebex.Net.TlsDebugEventHandler _tlsDebugEvent;
        /// <summary>
        /// Delegate currently subscribed to _tls.Debug, or null when nothing is subscribed; it is
        /// kept so that the same instance can be removed again.
        /// </summary>
        private Rebex.Net.TlsDebugEventHandler _tlsCallback;

        public Rebex.Net.ISocket Socket
        {
            get { return _socket; }
        }

        public System.Net.EndPoint LocalEndPoint
        {
            get { return _socket.LocalEndPoint; }
        }

        public System.Net.EndPoint RemoteEndPoint
        {
            get { return _remoteEndPoint; }
        }

        public Rebex.Net.TlsSocket Tls
        {
            get { return _tls; }
        }

        public ImapConnection(Rebex.Net.Imap imap, Rebex.Net.ISocketFactory factory, string serverName, int serverPort)
        {
            // create the right data stream
            Rebex.Net.Proxy proxy = factory as Rebex.Net.Proxy;
            // A missing factory, and a proxy that bypasses this server, are both replaced by a new
            // Proxy built with no arguments, which then creates the socket.
            if (factory == null || (proxy != null && proxy.IsBypassed(serverName, serverPort))) // no proxy/no proxy connection
            {
                factory = new Rebex.Net.Proxy();
            }

            _imap = imap;

            // create and connect a the socket
            Rebex.Net.ISocket connection = factory.CreateSocket();
            // Connects asynchronously and waits in Await, so the Imap object's Step keeps being
            // called during the connect.
            System.IAsyncResult syncRes = connection.BeginConnect(serverName, serverPort, null, null);
            try
            {
                Await(syncRes);
                connection.EndConnect(syncRes);
                _remoteEndPoint = connection.RemoteEndPoint;
                _socket = connection;
            }
            catch
            {
                // On any failure the partly opened socket is closed and the exception rethrown,
                // leaving _socket unset.
                connection.Close();
                throw;
            }

            _imap.Debug(Rebex.LogLevel.Info, TraceEntryType.Info, "Connection succeeded.");
        }

        // closes this stream and releases any system resources associated with it
        public void Close()
        {
            // Calls after the first one do nothing.
            if (_disposed)
                return;

            // close according to used protocol
            if (_tls != null)
            {
                // The TLS socket was built on _socket, so when TLS is active it is the layer that
                // gets closed.
                _tls.Close();
                _disposed = true;
            }
            else
            {
                _socket.Close();
                _disposed = true;
            }

            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets a low level SSL/TLS debugging callback.
        /// </summary>
        public void SetTlsDebug(Rebex.Net.TlsDebugLevel debugLevel, Rebex.Net.TlsDebugEventHandler debugEvent)
        {
            // The settings are stored first, so UpgradeToTls can replay them if TLS is not running
            // yet.
            _tlsDebugEvent = debugEvent;
            _tlsDebugLevel = debugLevel;

            if (_tls == null) // TLS not yet started, will be set in UpgradeToTls
                return;

            // This branching keeps at most one subscription. The first non-null handler subscribes
            // TlsDebug, later non-null ones only change the level, and a null handler disables
            // debugging and unsubscribes.
            if (_tlsCallback == null) // callback delegate wasn't created yet
            {
                if (debugEvent == null) // no callback, no change
                    return;

                _tlsCallback = new Rebex.Net.TlsDebugEventHandler(this.TlsDebug);
                _tls.DebugLevel = debugLevel;
                _tls.Debug += _tlsCallback;
                return;
            }
            else // there is a callback delegate existing already
            {
                if (debugEvent != null) // there is callback, change tls to it
                {
                    // The existing subscription stays, because TlsDebug reads _tlsDebugEvent on
                    // every event and so already reaches the new handler.
                    _tls.DebugLevel = debugLevel;
                }
                else // no callback, switch off and remove the existing delegate
                {
                    _tls.DebugLevel = Rebex.Net.TlsDebugLevel.Disabled;
                    _tls.Debug -= _tlsCallback;
                    _tlsCallback = null;
                }
            }
        }

        private void TlsDebug(object sender, Rebex.Net.TlsDebugEventArgs e)
        {
            // relay the signal to Imap object
            Rebex.Net.TlsDebugEventHandler imapEvent = _tlsDebugEvent;
            if (imapEvent == null)
                return;

            // The Imap object, not the TLS socket, is passed on as the sender.
            imapEvent(_imap, e);
        }

        public void UpgradeToTls(Rebex.Net.TlsParameters parameters)
        {
            _imap.Debug(Rebex.LogLevel.Info, TraceEntryType.Info, "Upgrading connection to TLS/SSL.");
            // The TLS socket is built on the existing connection, so the handshake runs over the
            // already connected stream.
            _tls = new Rebex.Net.TlsSocket(_socket);
            // Replays the settings stored by earlier SetTlsDebug calls now that _tls exists.
            SetTlsDebug(_tlsDebugLevel, _tlsDebugEvent);
            _tls.Parameters = parameters;

            // set up socket and TLS timeout
            _tls.Timeout = _imap.Timeout;

            // initialize and set the LogWriter
            Rebex.ILogWriter log = _imap.LogWriter;
            if (log != null)
                _tls.LogWriter = new ComponentLogWriter(log, _imap.GetType(), _imap.ComponentName, null);
            
            try
            {
                // The handshake uses the parameters, timeout and log writer assigned above, so
                // those must be set before this call.
                _tls.Negotiate();
            }
            catch
            {
                // On handshake failure _tls is reset to null, so later polls, receives and sends
                // go back to the raw socket.
                _tls.Close();
                _tls = null;
                throw;
            }

            _imap.Debug(Rebex.LogLevel.Info, TraceEntryType.Info, "Connection upgraded to TLS/SSL.");
        }

        // ------------------------------------------------------------------

        // waits for specified asynchronous operation to finish
        private void Await(IAsyncResult syncRes)
        {
            // Waits in a loop, calling Step and sleeping 1 ms per round, until the operation
            // reports completion; this loop sets no timeout of its own.
            while (!syncRes.IsCompleted)
            {
                _imap.Step();
                System.Threading.Thread.Sleep(1);
            }
        }

        internal bool PollReadable(int ms)
        {
            // establish the stream used for communication
            Rebex.Net.ISocket stream = _socket;

            // With TLS active the check goes through the TLS socket instead of the raw one.
            if (_tls != null)
                stream = _tls;

            return stream.Poll(ms, Rebex.Net.SocketSelectMode.Read);
        }

        // ------------------------------------------------------------------
        // reads a control response from the connection, returns number of
        // bytes received in length out parameter
        // Converts response to string
        public string ReadLine(out int length)
        {
            // length counts only the bytes received from the network during this call; it does not
            // include bytes already buffered, and it is not the length of the returned line.
            length = 0;

            // find end of response in buffered data
            int endlineindex = FindEndOfLine(_buffer, 0, _bufferLength);

            while (endlineindex < 0)
            {
                // receive rest of data until endline found
                int count = ReceiveRaw(_buffer, _bufferLength, _buffer.Length - _bufferLength);
                _bufferLength += count;
                length += count;

                // try to find endline for response in new data
                endlineindex = FindEndOfLine(_buffer, 0, _bufferLength);
                if (endlineindex >= 0)
                    break;

                // if the buffer is full, enlarge it
                if (_bufferLength >= _buffer.Length)
                {
                    byte[] buffer = new byte[_buffer.Length * 2];
                    _buffer.CopyTo(buffer, 0);
                    _buffer = buffer;
                }
            }

            // convert the data to string
            string response = _imap.Encoding.GetString(_buffer, 0, endlineindex - 2);

            // cut the response from buffer
            _bufferLength -= endlineindex;
            // The bytes after the line move to the front, ready for the next ReadLine or Read.
            Array.Copy(_buffer, endlineindex, _buffer, 0, _bufferLength);

            return response;
        }

        // ------------------------------------------------------------------
        // receives the data from the connection
        public int Read(byte[] buffer, int index, int length)
        {
            // retrieve data from __buffer first
            int dataInBuffer = Math.Min(length, _bufferLength);

            // Bytes left over by ReadLine are returned first, so none are skipped.
            if (dataInBuffer > 0)
            {
                Array.Copy(_buffer, 0, buffer, index, dataInBuffer);
                _bufferLength -= dataInBuffer;
                Array.Copy(_buffer, dataInBuffer, _buffer, 0, _bufferLength);

                // When anything is buffered, only that is returned, even if it is less than
                // requested. With 10 bytes buffered and 4 requested, 4 are returned and 6 stay at
                // the front.
                return dataInBuffer;
            }

            return ReceiveRaw(buffer, index, length);
        }

        // ------------------------------------------------------------------
        // receive data directly from the IMAP connection
        private int ReceiveRaw(byte[] buffer, int index, int length)
        {
            // wait until data are available
            while (true)
            {
                // Loops until data is readable, calling Step after each poll that finds nothing,
                // so the Imap object keeps running while waiting.
                bool datain = PollReadable(1000000); // one sec
                if (datain) break;
                _imap.Step();
            }

            int num;

            if (_tls != null)
            {
                num = _tls.Receive(buffer, index, length, System.Net.Sockets.SocketFlags.None);
            }
            else
            {
                num = _socket.Receive(buffer, index, length, System.Net.Sockets.SocketFlags.None);
            }

            // A zero-byte receive after a readable poll means the peer closed the connection; it
            // is reported as an ImapException with status ConnectionClosed.
            if (num == 0)
            {
                _imap.Debug(Rebex.LogLevel.Info, TraceEntryType.Info, "Connection closed.");
                throw new Rebex.Net.ImapException("The server has closed the connection.", Rebex.Net.ImapExceptionStatus.ConnectionClosed);
            }

            _imap.Debug(Rebex.LogLevel.Debug, TraceEntryType.Info, "Received data: ", buffer, index, num);
            return num;
        }

        // ------------------------------------------------------------------
        // sends data to the connection
        public void WriteAll(byte[] buffer)
        {
            // send all data to the server
            int index = 0;
            int count = buffer.Length;

            // SendData can send fewer bytes than asked, so it is repeated from the advanced index
            // until all of buffer is written.
            while (count > 0)
            {
                int n = SendData(buffer, index, count);
                count -= n;
                index += n;
            }
        }

        // ------------------------------------------------------------------
        // sends data to the connection
        public int SendData(byte[] buffer, int index, int length)
        {
            // Returns the count actually sent and logs exactly those bytes.
            if (_tls != null)
            {
                int r = _tls.Send(buffer, index, length, System.Net.Sockets.SocketFlags.None);
                _imap.Debug(Rebex.LogLevel.Debug, TraceEntryType.Info, "Sent data: ", buffer, index, r);
                return r;
            }
            else
            {
                int r = _socket.Send(buffer, index, length, System.Net.Sockets.SocketFlags.None);
                _imap.Debug(Rebex.LogLevel.Debug, TraceEntryType.Info, "Sent data: ", buffer, index, r);
                return r;
            }
        }

        /// <summary>
        /// Find "CRLF" in buffer
        /// </summary>
        /// <param name="buffer">Buffer</param>
        /// <param name="index">Index of first byte of buffer to search</param>
        /// <param name="length">Number of bytes to search</param>
        /// <returns>Index of byte just after CRLF in searched buffer. Returns -1 if CRLF was not found.</returns>
        private static int FindEndOfLine(byte[] buffer, int index, int length)
        {
            int stopat = index + length;

            // Starting one past index lets each byte be compared with the one before it. With
            // "\r\n" at offsets 5 and 6, it returns 7; a lone CR at the last searched byte matches
            // only after more data arrives.
            for (int i = index + 1; i < stopat; i++)
            {
                if (buffer[i] == (byte)'\n' && buffer[i - 1] == '\r')
                    return i + 1;
            }

            return -1;
        }
    }
}
