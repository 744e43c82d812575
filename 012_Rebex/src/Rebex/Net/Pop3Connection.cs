namespace Rebex.Net
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using Rebex;

    // Pop3 internals.
    internal class Pop3Connection
    {
        // Socket.
        private ISocket socket;

        // Buffer size.
        private const int BufferSize = 4096;

        // Indicates whether object is disposed or valid.
        private bool disposed;

        // Receive buffer (used to eliminate overhead associated with reading data).
        private byte[] receiveBuffer = new byte[BufferSize];

        // Number of bytes left in receive buffer.
        private int bufferedCount;

        // Parent object.
        private Pop3 owner;

        // TLS/SSL socket, a part of TLS connection.
        private TlsSocket tlsSocket;

        // Debugging event.
        private TlsDebugEventHandler debugHandler = null;

        // Debug level.
        private TlsDebugLevel debugLevel = TlsDebugLevel.Normal;

        // Debug event support.
        private TlsDebugEventHandler debugEventHandler = null;

        // Initializes a new instance of the Pop3Connection class to the specified values.
        public Pop3Connection(Pop3 client, ISocketFactory factory, string host, int port)
        {
            // The factory passed in is replaced by the one AFV.I returns, along with the client's
            // log writer.
            factory = AFV.I(factory, client.LogWriter);
            owner = client;

            // connect to the specified host and port
            ISocket newSocket = factory.CreateSocket();

            // The timeout is set before Connect so that it also covers the connect step.
            newSocket.Timeout = owner.Timeout;
            newSocket.Connect(host, port);
            this.socket = newSocket;
            owner.FL(LogLevel.Info, "Info", "Connection succeeded.");
        }

        // Gets underlying socket object.
        public ISocket Socket
        {
            get { return socket; }
        }

        // Gets the local endpoint, or null if the socket is not connected.
        public EndPoint LocalEndPoint
        {
            get { return this.socket.LocalEndPoint; }
        }

        // Gets the remote endpoint, or null if the socket is not connected.
        public EndPoint RemoteEndPoint
        {
            get { return this.socket.RemoteEndPoint; }
        }

        // Gets underlying TlsSocket, or null if the connection is not using TLS.
        public TlsSocket Tls
        {
            get { return tlsSocket; }
        }

        // Shuts down and closes the connection, closes the underlying streams and releases any resources associated with the current instance.
        public void Close()
        {
            if (disposed)
                return;

            // check if negotiated or plain one
            if (tlsSocket != null)
            {
                // The TLS socket wraps the plain one, so it is closed in place of the raw socket.
                tlsSocket.Close();
                disposed = true;
                GC.SuppressFinalize(this);
                return;
            }

            socket.Close();
            disposed = true;
            GC.SuppressFinalize(this);
        }

        // Sets handler responsible for debug data.
        public void SetDebugHandler(TlsDebugLevel level, TlsDebugEventHandler handler)
        {
            debugHandler = handler;
            debugLevel = level;

            // socket not connected to the server -- break
            if (tlsSocket == null)
                return;

            // change or set a new debug method
            if (debugEventHandler == null)
            {
                if (handler == null)
                    return;

                // first set of a debug handler - create an event handler
                debugEventHandler = new TlsDebugEventHandler(OnDebug);
                tlsSocket.DebugLevel = level;
                tlsSocket.Debug += debugEventHandler;
            }
            else
            {
                // just change the debug level
                if (handler != null)
                {
                    tlsSocket.DebugLevel = level;
                }
                else
                {
                    // remove the event handler
                    tlsSocket.DebugLevel = 0;
                    tlsSocket.Debug -= debugEventHandler;
                    debugEventHandler = null;
                }
            }
        }

        // Debug events.
        private void OnDebug(object sender, TlsDebugEventArgs e)
        {
            // log the debug event info
            TlsDebugEventHandler handler = debugHandler;
            if (handler == null)
                return;
            handler(owner, e);
        }

        // Upgrades the current connection to TLS.
        public void UpgradeToTls(TlsParameters parameters)
        {
            owner.FL(LogLevel.Info, "Info", "Upgrading connection to TLS/SSL.");
            // Initialize a new instance of TlsSocket overlaying the current socket.
            tlsSocket = new TlsSocket(socket);
            // Applies a handler set before the upgrade, which was only stored while tlsSocket was
            // null.
            SetDebugHandler(debugLevel, debugHandler);
            tlsSocket.Parameters = parameters;
            tlsSocket.Timeout = owner.Timeout;

            // forward log writer
            ILogWriter writer = owner.LogWriter;
            if (writer != null)
            {
                tlsSocket.LogWriter = new IE(writer, owner.GetType(), owner.TX, null);
            }

            // negotiate TLS
            try
            {
                // On failure the TLS socket is closed and cleared before rethrowing, so later
                // calls go back to the plain socket.
                tlsSocket.Negotiate();
            }
            catch
            {
                // disconnection ensures that Pop3.IsDisposed == false on failure
                tlsSocket.Close();
                tlsSocket = null;
                throw;
            }
            owner.FL(LogLevel.Info, "Info", "Connection upgraded to TLS/SSL.");
        }

        private void WaitForCompletion(IAsyncResult result)
        {
            while (!result.IsCompleted)
            {
                // Lets the owner run its abort or timeout check while waiting.
                owner.LY();
                System.Threading.Thread.Sleep(1);
            }
        }

        // Determines the status of the socket, using a Timeout.
        internal bool Poll(int microSeconds)
        {
            ISocket current = socket;
            if (tlsSocket != null)
            {
                // Once TLS is in use, polling goes through the TLS socket so data it has already
                // buffered is seen.
                current = tlsSocket;
            }
            return current.Poll(microSeconds, SocketSelectMode.SelectRead);
        }

        // Writes data to the supplied stream.
        public int ReceiveData(Pop3WritableStream stream, bool lenient)
        {
            int count;

            // send anything that is left in the receive buffer
            if (bufferedCount > 0)
            {
                // Bytes left over from ReadResponseLine are passed on first; they always start at
                // index 0 because ReadResponseLine moves them there.
                count = bufferedCount;
                bufferedCount = 0;
            }

            // otherwise receive anything from the network
            else
            {
                count = Receive(receiveBuffer, 0, receiveBuffer.Length);
            }

            // write data to the supplied stream
            long sizeBefore = stream.BytesWritten;
            stream.Write(receiveBuffer, 0, count);
            // Returns bytes actually written, after dot removal and added CRLFs, not bytes
            // received.
            count = (int)(stream.BytesWritten - sizeBefore);

            if (stream.IsTerminated)
            {
                // stream determined the boundary of the message

                // do a sanity check, because the server could send more than we are supposed to read
                bool moreData = this.Poll(10000);

                if (moreData)
                {

                    // Strict mode treats data after the terminator as a protocol error; lenient
                    // mode clears the flag and keeps reading.
                    if (!lenient)
                    {
                        throw new Pop3Exception("Unexpected data following end of data.", Pop3ExceptionStatus.ServerProtocolViolation);
                    }

                    // no error, bypass the check below
                    stream.ResetTermination();
                }
            }

            else if (lenient)
            {

                // stream did not determine the boundary of the message
                // this is what typically happens in standard POP3 mail transfer

                // we could read exactly what was sent by the server, but it would decrease performance badly
                // as the server returns data in byte chunks, we would need to read one byte at a time
                // thus we need to fiddle some things around to deal with the situation the best way possible

                // does the server have anything else to send?
                // if not, we may assume that it was the last line of response
                bool moreData = this.Poll(10000);
                // The terminator was seen earlier and nothing more arrived within 10 ms, so that
                // terminator is taken as the real end.
                if (stream.IsTerminatorInStream && !moreData)
                {
                    stream.ResetTermination();
                }
            }

            return count;
        }

        // Reads response line from the stream.
        public string ReadResponseLine(out int received)
        {
            received = 0;

            // check the receive buffer for a line-break that could have been left there by the previous method call
            int lineEnd = FindCrLf(receiveBuffer, 0, bufferedCount);

            // Loops until a CRLF lies in the buffered bytes; the buffer holds one line of up to
            // 4096 bytes including CRLF.
            while (lineEnd < 0)
            {
                // line break cannot be found in the response, means that the response is probably longer then 4096 bytes

                // receive some bytes
                int count = Receive(receiveBuffer, bufferedCount, receiveBuffer.Length - bufferedCount);
                bufferedCount += count;
                received += count;
                lineEnd = FindCrLf(receiveBuffer, 0, bufferedCount);

                // an integrity check - is the buffer already full?
                if (lineEnd < 0 && bufferedCount >= receiveBuffer.Length)
                    throw new Pop3Exception("POP3 response is too long.", Pop3ExceptionStatus.ServerProtocolViolation);
            }

            // lineEnd points just after the LF, so lineEnd - 2 leaves out CRLF; for "+OK\r\n"
            // lineEnd is 5 and 3 bytes are decoded.
            string str = owner.Encoding.GetString(receiveBuffer, 0, lineEnd - 2);
            bufferedCount -= lineEnd;

            // copy any remaining bytes to the beginning of receive buffer
            System.Array.Copy(receiveBuffer, lineEnd, receiveBuffer, 0, bufferedCount);

            return str;
        }

        private int Receive(byte[] buffer, int offset, int count)
        {
            // wait until some data are available, then read
            while (true)
            {

                // check if some thread didn't call abort before we declare the read call
                if (owner.LR)
                {
                    owner.LY();
                }

                // check whether there is anyting to read
                bool readable = this.Poll(1000000);
                if (readable)
                {
                        break;
                }

                // we may need to abort - throw exception
                owner.LY();
            }

            // read the data from the socket
            int received;
            if (tlsSocket != null)
            {
                received = tlsSocket.Receive(buffer, offset, count, SocketFlags.None);
            }
            else
            {
                received = this.socket.Receive(buffer, offset, count, SocketFlags.None);
            }

            // connection is closed, notify user
            if (received == 0)
            {
                owner.FL(LogLevel.Info, "Info", "Connection closed.");
                throw new Pop3Exception("The server has closed the connection.", Pop3ExceptionStatus.ConnectionClosed);
            }

            // return number of bytes read
            owner.FL(LogLevel.Debug, "Info", "Received data: ", buffer, offset, received);
            return received;
        }

        // Sends a buffer on a socket connection.
        public void Send(byte[] data)
        {
            byte[] buffer = data;
            int offset = 0;
            int remaining = buffer.Length;

            // Send may take only part of the buffer, so it loops until every byte has gone out.
            while (remaining > 0)
            {
                int sent;

                // send it over TLS/SSL channel
                if (tlsSocket != null)
                {
                    sent = tlsSocket.Send(buffer, offset, remaining, SocketFlags.None);
                }
                else
                {

                    // ... or over the raw connection channel
                    sent = this.socket.Send(buffer, offset, remaining, SocketFlags.None);
                }

                owner.FL(LogLevel.Debug, "Info", "Sent data: ", buffer, offset, sent);

                offset += sent;
                remaining -= sent;
            }
        }

        // Finds CRLF in the byte buffer.
        private static int FindCrLf(byte[] buffer, int offset, int count)
        {
            int end = offset + count;
            // Starts at offset+1 so that i-1 stays in range; returns the index just after the LF,
            // or -1 if none is found.
            for (int i = offset + 1; i < end; i++)
            {
                if (buffer[i] == 10 /*LF*/ && buffer[i - 1] == 13 /*CR*/)
                    return i + 1;
            }
            return -1;
        }
    }
}
