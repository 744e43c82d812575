using System;
using System.Text;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using Rebex.Net;

namespace Rebex.Net.Internal
{
	/// <summary>
	/// Provides methods for sending and receiving data over TCP/IP network.
	/// </summary>
	internal class ImapSocket
	{
		private const int defaultReadBufferSize = 32768;
		/// <summary>
		/// Indicates whether the socket is closed.
		/// </summary>
		private bool closed;
		/// <summary>
		/// Underlying low-level socket.
		/// </summary>
		private readonly ISocket socket;
		/// <summary>
		/// Provides sending/receiving over TCP with optional security.
		/// </summary>
		private ISocket actSocket;
		/// <summary>
		/// Size of data in read buffer.
		/// </summary>
		private int readBufferSize;
		/// <summary>
		/// Session this socket belongs to.
		/// </summary>
		private readonly Imap session;

		/// <summary>
		/// Stream compressor. When a compressor is used,
		/// all sent data flow through this object.
		/// </summary>
		private StreamCompressor compressor;
		/// <summary>
		/// Stream de-compressor. When a decompressor is used,
		/// all received data flow through this object.
		/// </summary>
		private StreamDecompressor decompressor;
		/// <summary>
		/// Used for TCP receive with decompressor.
		/// </summary>
		private byte[] decompressInBuffer;
		/// <summary>
		/// Used for TCP send with compressor.
		/// </summary>
		private byte[] compressOutBuffer;

		/// <summary>
		/// Gets the underlying <see cref="Socket"/>.
		/// </summary>
		public ISocket Socket
		{
			get { return socket; }
		}

		/// <summary>
		/// Gets the local IP address and port number.
		/// </summary>
		public EndPoint LocalEndPoint
		{
			get { return socket.LocalEndPoint; }
		}

		/// <summary>
		/// Gets the remote IP address and port number.
		/// </summary>
		public EndPoint RemoteEndPoint
		{
			get { return socket.RemoteEndPoint; }
		}

		/// <summary>
		/// Gets the underlying <see cref="TlsSocket"/>.
		/// </summary>
		public TlsSocket TlsSocket
		{
			get { return actSocket as TlsSocket; }
		}

		/// <summary>
		/// Read buffer.
		/// </summary>
		private byte[] readBuffer = new byte[ImapSocket.defaultReadBufferSize];

		/// <summary>
        /// Initializes a new instance of the <see cref="ImapSocket"/> class.
		/// </summary>
		/// <param name="session">A reference to the <see cref="Imap"/> session.</param>
		/// <param name="socketFactory">A reference to the <see cref="ISocketFactory"/>.</param>
		public ImapSocket(Imap session, ISocketFactory socketFactory)
		{
			socketFactory = FactoryUtility.CreateLoggingFactory(socketFactory, session.Logger);

			this.session = session;
			socket = socketFactory.CreateSocket();
            actSocket = socket;
		}

		/// <summary>
		/// Connects the underlying socket.
		/// </summary>
		public void Connect(string host, int port)
		{
			// Buffer sizes are applied only to a ProxySocket, and before Connect.
			if (session.Settings.UseLargeBuffers)
			{
				ProxySocket socket = this.socket as ProxySocket;
				if (socket != null)
				{
					socket.SendBufferSize = 256 * 1024;
                    socket.ReceiveBufferSize = 4*1024 * 1024;

				}
			}

			socket.Timeout = session.Timeout;

			socket.Connect(host, port);
			session.Log(LogLevel.Info, "Info", "Connection succeeded.");
		}

		/// <summary>
        /// Closes the socket.
		/// </summary>
		public void Dispose()
		{
			// Dispose can be called more than once.
			if (closed)
			{
				return;
			}

			actSocket.Close();
			closed = true;
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Secures the socket using TLS.
		/// </summary>
		public void SecureSocket(TlsParameters parameters)
		{
			// TLS wraps the same underlying socket. All I/O goes through actSocket from here on,
			// while socket stays the raw connection.
			actSocket = FactoryUtility.CreateTlsSocket(session, session.Settings, session.Timeout, socket, parameters);
		}

		/// <summary>
		/// Checks whether the socket has data to be received.
		/// </summary>
		internal bool Poll(int microseconds)
		{
            // Bytes already buffered count as readable.
            if (readBufferSize > 0)
            {
                return true;
            }

			return actSocket.Poll(microseconds, SocketSelectMode.SelectRead);
		}

		/// <summary>
		/// Receives data from network and adds it a the end of read buffer.
		/// </summary>
		/// <returns>The number of bytes received.</returns>
		public int Receive()
		{
			int n = Receive(readBuffer, readBufferSize, readBuffer.Length - readBufferSize);
			readBufferSize += n;
			return n;
		}

		/// <summary>
		/// Reads a CRLF-terminated line from underlying buffer and returns 
		/// it without the CRLF characters.
		/// </summary>
		/// <param name="length">Receives the number of bytes received in order to get the line from the network.</param>
		/// <returns>CRLF-terminated line.</returns>
		public string ReadLine(out int length)
		{
			length = 0;

			// readBuffer holds readBufferSize unread bytes starting at index 0. Bytes past a
			// returned line stay there for the next ReadLine or RawReceive.
			int idx = ScanForCrLf(readBuffer, 0, readBufferSize);
			while (idx < 0)
			{
				length += Receive();
				idx = ScanForCrLf(readBuffer, 0, readBufferSize);
				if (idx >= 0)
					break;
				// A full buffer without CR LF is doubled, from 32768 to 65536 and so on, so longer
				// lines can still be read. It never shrinks.
				if (readBufferSize >= readBuffer.Length)
				{
					byte[] newb = new byte[readBuffer.Length * 2];
					readBuffer.CopyTo(newb, 0);
					readBuffer = newb;
				}
			}

			// idx points just past the LF, so idx - 2 drops the CR LF. length counts only bytes
			// received during this call, not ones that were already buffered.
			string retval = session.Encoding.GetString(readBuffer, 0, idx - 2);

			readBufferSize -= idx;
			Array.Copy(readBuffer, idx, readBuffer, 0, readBufferSize);

			return retval;
		}

		/// <summary>
		/// Reads at most count bytes from underlying buffer and stores
		/// them in the specified array beginning at offset.
		/// </summary>
		/// <param name="data">An array of bytes. When this method returns, the array contain the bytes from socket between offset and (offset + count).</param>
		/// <param name="offset">The location in array to begin reading.</param>
		/// <param name="count">The number of bytes to be read.</param>
		/// <returns>The number of bytes received.</returns>
		public int RawReceive(byte[] data, int offset, int count)
		{
			// Buffered bytes are handed out before the socket is read again, or data that arrived
			// with the previous line would be skipped. A call may return fewer than count bytes.
			int n = Math.Min(count, readBufferSize);
			if (n > 0)
			{
				Array.Copy(readBuffer, 0, data, offset, n);
				readBufferSize -= n;
				Array.Copy(readBuffer, n, readBuffer, 0, readBufferSize);
				return n;
			}

			return Receive(data, offset, count);
		}

		/// <summary>
		/// After this call all traffic passes through the compressor and decompressor.
		/// </summary>
		internal void InitBuffers()
		{
			compressor = new StreamCompressor();
			decompressor = new StreamDecompressor();
			decompressInBuffer = new byte[49152];
			compressOutBuffer = new byte[4096];
		}

		private int Receive(byte[] buffer, int offset, int size)
		{
			int n;
            while (true)
            {
                // No network wait is needed while the decompressor already holds output.
                if (decompressor == null || decompressor.Status != CompressionStatus.DataAvailable)
				{
					// Waits in one-second slices so that session events are processed while idle.
					while (!Poll(1000000))
					{
						session.ProcessEventsIfNeeded();
					}
                }

				if (decompressor == null)
				{
					// plain data flow

					// receive data from network
					n = actSocket.Receive(buffer, offset, size, SocketFlags.None);
					if (n <= 0)
						break;
					session.LogData(LogLevel.Debug, "Info", "Received data: ", buffer, offset, n);
                    return n;
				}
				else if (decompressor.Status == CompressionStatus.NeedData)
				{
					// compressed data received, feed this data into decompressor
					while (true)
					{
                        // receive data from the network
                        n = actSocket.Receive(decompressInBuffer, 0, decompressInBuffer.Length, SocketFlags.None);
						if (n == 0)
						{
							// no more compressed data on the network
							break;
						}
						decompressor.Write(decompressInBuffer, 0, n, DataEvent.None);
                        if (decompressor.Status != CompressionStatus.NeedData)
						{
							// enough data was decompressed
							break;
						}
                        session.ProcessEventsIfNeeded();
					}
				}

				CompressionStatus status = decompressor.Status;
				if (status == CompressionStatus.DataAvailable)
				{
					n = decompressor.Read(buffer, offset, size);
					break;
				}
				if (status == CompressionStatus.NeedData)
				{
					n = 0;
					break;
				}

                // Any status other than DataAvailable or NeedData ends compression. The
                // decompressor is dropped and the loop goes on with plain reads.
                decompressor.Finish();
                decompressor = null;
            }

            // A zero-byte result means the server closed the connection, reported as ImapException
            // with ConnectionClosed.
            if (n == 0)
			{
				session.Log(LogLevel.Info, "Info", "Connection closed by the server.");
				throw new ImapException("The server has closed the connection.", ImapExceptionStatus.ConnectionClosed);
			}

            return n;
		}

		/// <summary>
		/// Sends specified number of bytes from specified buffer
		/// to the network.
		/// </summary>
		/// <param name="buffer">A byte buffer containing data to be written to the network.</param>
		/// <param name="offset">Start offset of the data in the buffer.</param>
		/// <param name="size">Number of bytes to be sent.</param>
		public void RawSend(byte[] buffer, int offset, int size)
		{
			if (compressor == null)
			{
				Send(buffer, offset, size);
				return;
			}

			// Flush makes every write produce output at once, so a command is not held back in the
			// compressor. The output is drained in 4096-byte pieces.
			compressor.Write(buffer, offset, size, DataEvent.Flush);
			while (compressor.Status == CompressionStatus.DataAvailable)
			{
				int n = compressor.Read(compressOutBuffer, 0, compressOutBuffer.Length);
				Send(compressOutBuffer, 0, n);
			}
		}

		private void Send(byte[] buffer, int offset, int size)
		{
			// The socket may send fewer bytes than asked, so this loops until all are out.
			while (size > 0)
			{
				int n = actSocket.Send(buffer, offset, size, SocketFlags.None);
				session.LogData(LogLevel.Debug, "Info", "Sent data: ", buffer, offset, n);
				offset += n;
				size -= n;
			}
		}

		/// <summary>
		/// Returns the index just past the first CR LF pair, or -1. "OK\r\n" gives 4, and a lone LF
		/// does not end a line.
		/// </summary>
		private static int ScanForCrLf(byte[] buffer, int offset, int size)
        {
            int end = offset + size;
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
}
