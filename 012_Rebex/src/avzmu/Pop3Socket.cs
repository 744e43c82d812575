/*
 * Wraps a socket for a Pop3 owner. It connects, can switch to a TLS socket, and reads replies
 * either as CRLF-terminated lines or as raw data blocks, all through one 4096-byte buffer.
 * ReadLine can leave bytes after a line in that buffer, and the next ReceiveData drains them
 * first, so line reads and data reads share state and must run in order. All reads, sends and
 * closing use activeSocket, while the Socket property and the endpoints still come from the
 * original socket. Each receive waits in one-second polls and calls back into the owner between
 * them.
 */
namespace avzmu
{
    using Rebex;
    using Rebex.Net;
    using System;
    using System.Net;
    using System.Net.Sockets;

    internal class Pop3Socket
    {
        private const int BufferSize = 4096;
        private readonly ISocket socket;
        private readonly Pop3 owner;
        private bool closed;
        /// <summary>
        /// Starts as the plain socket. Secure replaces it with the object uzecb.lhekl returns.
        /// </summary>
        private ISocket activeSocket;
        private byte[] buffer;
        /// <summary>
        /// Number of unread bytes at the start of buffer, left over after the last CRLF that
        /// ReadLine consumed.
        /// </summary>
        private int bufferedCount;

        public ISocket Socket {
            get {
                return this.socket;
            }
        }

        public EndPoint LocalEndPoint {
            get {
                return this.socket.LocalEndPoint;
            }
        }

        public EndPoint RemoteEndPoint {
            get {
                return this.socket.RemoteEndPoint;
            }
        }

        /// <summary>
        /// Null until Secure has installed a TlsSocket, because of the as cast.
        /// </summary>
        public TlsSocket SecureSocket {
            get {
                return (this.activeSocket as TlsSocket);
            }
        }

        public Pop3Socket(Pop3 owner, Rebex.Net.ISocketFactory socketFactory) {
            this.buffer = new byte[4096];
            socketFactory = uzecb.repyk(socketFactory, owner.unjpq);
            this.owner = owner;
            this.socket = socketFactory.CreateSocket();
            this.activeSocket = this.socket;
        }

        public void Connect(string host, int port) {
            this.socket.Timeout = this.owner.Timeout;
            this.socket.Connect(host, port);
            this.owner.usefx(LogLevel.Info, "Info", "Connection succeeded.");
        }

        /// <summary>
        /// The closed flag makes repeated calls do nothing.
        /// </summary>
        public void Close() {
            if (this.closed) {
                return;
            }
            this.activeSocket.Close();
            this.closed = true;
            GC.SuppressFinalize(this);
        }

        public void Secure(TlsParameters parameters) {
            this.activeSocket = uzecb.lhekl(this.owner, this.owner.Settings, this.owner.Timeout, this.socket, parameters);
        }

        internal bool Poll(int microseconds) {
            return this.activeSocket.Poll(microseconds, SocketSelectMode.SelectRead);
        }

        /// <summary>
        /// Returns how far stream.mayzb advanced during the write, which can differ from the number
        /// of bytes taken from the socket.
        /// </summary>
        public int ReceiveData(dhmgt stream, bool resendBuffer) {
            int length;

            // Leftover bytes already sit at index 0, because ReadLine shifts them there, so they
            // are written without a new receive.
            if (this.bufferedCount > 0) {
                length = this.bufferedCount;
                this.bufferedCount = 0;
            } else {
                length = this.ReceiveRaw(this.buffer, 0, this.buffer.Length);
            }

            long startPosition = stream.mayzb;
            stream.Write(this.buffer, 0, length);
            length = (int)(stream.mayzb - startPosition);

            if (stream.ovhzc) {
                // 0x2710 microseconds is a 10 ms wait. If more data arrives after ovhzc is set, it
                // is an error unless resendBuffer allows calling sojgj instead.
                if (this.Poll(0x2710)) {
                    if (!resendBuffer) {
                        throw new Rebex.Net.Pop3Exception("Unexpected data following end of data.", Rebex.Net.Pop3ExceptionStatus.ServerProtocolViolation);
                    }
                    stream.sojgj();
                }
            } else if (resendBuffer) {
                bool dataReceived = this.Poll(0x2710);
                if (stream.ysftk && !dataReceived) {
                    stream.sojgj();
                }
            }

            return length;
        }

        /// <summary>
        /// numBytes counts the bytes received from the socket during this call, not the length of
        /// the line.
        /// </summary>
        public string ReadLine(out int numBytes) {
            numBytes = 0;

            // Checks data already buffered before receiving, so a line that is already buffered is
            // returned without blocking.
            int num = FindLineEnd(this.buffer, 0, this.bufferedCount);
            while (num < 0) {
                int num2 = this.ReceiveRaw(this.buffer, this.bufferedCount, this.buffer.Length - this.bufferedCount);
                this.bufferedCount += num2;
                numBytes = numBytes + num2;
                num = FindLineEnd(this.buffer, 0, this.bufferedCount);
                if (num >= 0) {
                    break;
                }
                // The buffer is full and holds no CRLF, so a line longer than 4094 bytes plus CRLF
                // is rejected.
                if (this.bufferedCount >= this.buffer.Length) {
                    throw new Rebex.Net.Pop3Exception("POP3 response is too long.", Rebex.Net.Pop3ExceptionStatus.ServerProtocolViolation);
                }
            }

            // With "+OK 2 300\r\nX" buffered (12 bytes), num is 11, the string is the first 9
            // bytes, and the single byte "X" is moved to index 0.
            string result = this.owner.Encoding.GetString(this.buffer, 0, num - 2);
            this.bufferedCount -= num;
            Array.Copy(this.buffer, num, this.buffer, 0, this.bufferedCount);
            return result;
        }

        private int ReceiveRaw(byte[] buffer, int dataOffset, int dataSize) {
            while (true) {
                if (this.owner.pdpwy) {
                    this.owner.ltvdd();
                }
                // 0xf4240 microseconds is one second. owner.ltvdd runs after every empty poll, and
                // also before each poll while owner.pdpwy is true.
                if (this.Poll(0xf4240)) {
                    break;
                }
                this.owner.ltvdd();
            }

            int num = this.activeSocket.Receive(buffer, dataOffset, dataSize, SocketFlags.None);
            // A zero-byte receive means the peer closed the connection, so it is logged and raised
            // as ConnectionClosed.
            if (num == 0) {
                this.owner.usefx(LogLevel.Info, "Info", "Connection closed.");
                throw new Rebex.Net.Pop3Exception("The server has closed the connection.", Rebex.Net.Pop3ExceptionStatus.ConnectionClosed);
            }

            this.owner.vgjnm(LogLevel.Debug, "Info", "Received data: ", buffer, dataOffset, num);
            return num;
        }

        public void Send(byte[] buffer) {
            int offset = 0;
            int num2 = buffer.Length;
            // Loops because a single Send may accept fewer bytes than were offered.
            while (num2 > 0) {
                int bytesSent = this.activeSocket.Send(buffer, offset, num2, SocketFlags.None);
                this.owner.vgjnm(LogLevel.Debug, "Info", "Sent data: ", buffer, offset, bytesSent);
                offset += bytesSent;
                num2 -= bytesSent;
            }
        }

        /// <summary>
        /// Returns the index just past the LF of the first CR LF pair, or -1 if there is none. A
        /// bare LF is not treated as a line end.
        /// </summary>
        private static int FindLineEnd(byte[] buffer, int start, int numBytes) {
            int num = start + numBytes;
            for (int i = start + 1; i < num; i++) {
                if ((buffer[i] == 10) && (buffer[i - 1] == 13)) {
                    return (i + 1);
                }
            }
            return -1;
        }
    }
}
