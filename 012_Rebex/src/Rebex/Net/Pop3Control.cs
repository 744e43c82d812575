/*
 * Runs the POP3 control connection: it owns one socket, sends command bytes, and receives either
 * single CRLF-terminated response lines or multi-line data passed through a DestuffingStream.
 * Reads, writes and polls go through a transport that starts as the plain socket and becomes a TLS
 * layer after Upgrade, so Upgrade belongs after Connect and before secured traffic. A 4096-byte
 * buffer keeps bytes read past the last response line, and ReceiveData drains that remainder
 * before reading again. Waits poll in one-second slices so the owning Pop3 object can check its
 * timeout and abort state.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Rebex;

namespace Rebex.Net
{
    internal class Pop3Control
    {
        private const int ResponseBufferLength = 4096;
        private bool _disposed;
        private readonly ISocket _socket;
        /// <summary>
        /// Equals _socket until Upgrade replaces it; Dispose, Poll, Receive and Send all use this
        /// field, not _socket.
        /// </summary>
        private ISocket _transport;
        private readonly byte[] _buffer = new byte[ResponseBufferLength];
        /// <summary>
        /// Count of unconsumed bytes kept at the front of _buffer; ReceiveLine shifts leftovers to
        /// index 0, which is why ReceiveData can pass them from offset 0.
        /// </summary>
        private int _bufferLength;
        private readonly Pop3 _pop3;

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

        public TlsSocket SecureSocket
        {
            // Returns null until Upgrade has installed a TlsSocket transport.
            get { return _transport as TlsSocket; }
        }

        public Pop3Control(Pop3 pop3, ISocketFactory factory)
        {
            factory = NetworkUtilExt.CreateFactory(factory, pop3.Logger);
            _pop3 = pop3;
            _socket = factory.CreateSocket();
            _transport = _socket;
        }

        public void Connect(string serverName, int serverPort)
        {
            // The timeout is copied before connecting so that it also governs the connect attempt.
            _socket.Timeout = _pop3.Timeout;
            _socket.Connect(serverName, serverPort);

            _pop3.Log(LogLevel.Info, "Info", "Connection succeeded.");
        }

        public void Dispose()
        {
            if (_disposed)
                return;

            // Closing the transport rather than the raw socket means that after Upgrade the TLS
            // layer is the one closed.
            _transport.Close();

            _disposed = true;
            GC.SuppressFinalize(this);
        }

        public void Upgrade(TlsParameters parameters)
        {
            _transport = NetworkUtilExt.GetSecureTransportLayer(_pop3, _pop3.Settings, _pop3.Timeout, _socket, parameters);
        }

        internal bool Poll(int microSeconds)
        {
            return _transport.Poll(microSeconds, SocketSelectMode.SelectRead);
        }

        public int ReceiveData(DestuffingStream stream, bool ignoreInvalidEndings)
        {
            int received;

            // initialize
            if (_bufferLength > 0)
            {
                // Leftover bytes from a previous ReceiveLine are handed on first, so a response
                // line and the data after it can arrive in one read without loss.
                received = _bufferLength;
                _bufferLength = 0;
            }
            else
            {
                received = Receive(_buffer, 0, _buffer.Length);
            }

            long previous = stream.Written;

            // process the line
            stream.Write(_buffer, 0, received);

            // shrink to real size
            received = (int)(stream.Written - previous);

            if (stream.EndSeen)
            {
                // A 10 ms poll tells whether more bytes follow the end marker; if so the end was
                // either a protocol violation or a false end.
                if (Poll(10000))
                {
                    if (!ignoreInvalidEndings)
                        throw new Pop3Exception("Unexpected data following end of data.", Pop3ExceptionStatus.ServerProtocolViolation);
                    // might be an unterminated line in the middle of transfer, we got the end through buffering, resetting the flag
                    stream.ResetEndSeen();
                }
            }
            else if (ignoreInvalidEndings)
            {
                // see if there is anything else after the read - resetting the "end seen" flag if so
                bool response = Poll(10000);
                // A broken stream with nothing more readable is treated as a finished transfer by
                // clearing the end flag.
                if (stream.IsBroken && !response) // if someone else also reads (and consumes) the data, the response could be none
                    stream.ResetEndSeen();
            }

            return received;
        }

        public string ReceiveLine(out int total)
        {
            total = 0;

            // Bytes already buffered are searched first, so lines left from an earlier read are
            // returned without touching the socket.
            int end = FindEnd(_buffer, 0, _bufferLength);
            while (end < 0)
            {
                int recv = Receive(_buffer, _bufferLength, _buffer.Length - _bufferLength);
                _bufferLength += recv;
                // total counts only bytes read from the network in this call, not bytes that were
                // already buffered.
                total += recv;

                end = FindEnd(_buffer, 0, _bufferLength);
                if (end >= 0)
                    break;

                // A full 4096-byte buffer with no CRLF cannot hold a longer line, so this stops
                // the loop.
                if (_bufferLength >= _buffer.Length)
                    throw new Pop3Exception("POP3 response is too long.", Pop3ExceptionStatus.ServerProtocolViolation);
            }

            // The decoded line excludes the CRLF; for a buffer "+OK\r\nabc", end is 5, the line is
            // "+OK", and the three bytes "abc" move to the front.
            string line = _pop3.Encoding.GetString(_buffer, 0, end - 2);
            _bufferLength -= end;
            Array.Copy(_buffer, end, _buffer, 0, _bufferLength);
            return line;
        }

        private int Receive(byte[] buffer, int offset, int count)
        {
            while (true)
            {
                if (_pop3.IsAborting)
                    _pop3.CheckTimeout();
                // Polling for one second at a time lets CheckTimeout run between waits; while
                // aborting it also runs before each poll.
                if (Poll(1000000))
                    break;
                _pop3.CheckTimeout();
            }

            int bytes = _transport.Receive(buffer, offset, count, SocketFlags.None);

            // Zero bytes from Receive means the peer closed the connection, reported as
            // ConnectionClosed.
            if (bytes == 0)
            {
                _pop3.Log(LogLevel.Info, "Info", "Connection closed.");
                throw new Pop3Exception("The server has closed the connection.", Pop3ExceptionStatus.ConnectionClosed);
            }

            _pop3.Log(LogLevel.Debug, "Info", "Received data: ", buffer, offset, bytes);
            return bytes;
        }

        public void SendLine(byte[] line)
        {
            // The bytes are sent exactly as given, with no line ending added, so the caller
            // supplies the CRLF.
            byte[] data = line;
            int offset = 0;
            int remaining = data.Length;

            while (remaining > 0)
            {
                // Send may accept fewer bytes than requested, so the loop advances offset until
                // nothing remains.
                int sent = _transport.Send(data, offset, remaining, SocketFlags.None);
                _pop3.Log(LogLevel.Debug, "Info", "Sent data: ", data, offset, sent);
                offset += sent;
                remaining -= sent;
            }
        }

        /// <summary>
        /// Returns the index just past the LF of the first CRLF, or -1; for "A\r\n" it returns 3.
        /// Scanning starts at offset + 1 because a CRLF needs two bytes.
        /// </summary>
        private static int FindEnd(byte[] buffer, int offset, int count)
        {
            int max = offset + count;

            for (int i = offset + 1; i < max; i++)
            {
                if (buffer[i] == '\n' && buffer[i - 1] == '\r')
                    return i + 1;
            }

            return -1; // end not found
        }
    }
}
