/*
 * Wraps the connection to an IMAP server. Received bytes are buffered so that whole
 * CRLF-terminated lines and raw literal data can both be read from one stream. The transport can
 * be switched to TLS, and traffic can be wrapped in deflate compression. _socket stays the plain
 * socket, while _transport is the layer that actually sends and receives, and Upgrade replaces it.
 * ReceiveLine and ReceiveData both consume _buffer first, so bytes read ahead while searching for
 * a line end are not lost. Reads wait in one-second polls so the owner's CheckTimeout can abort a
 * stalled read.
 */
using System;
using System.Net;
using System.Net.Sockets;

using Rebex.Net;
using Rebex.IO.Compression;

namespace Rebex.Net
{
	/// <remarks/>
	internal class ImapSocket
	{
		private const int ResponseBufferInitialLength = 32 * 1024;

		private bool _disposed = false;

		private readonly ISocket _socket;
		/// <summary>
		/// Starts as the plain socket and becomes the secure layer after Upgrade; Dispose closes
		/// this layer.
		/// </summary>
		private ISocket _transport;

		/// <summary>
		/// Holds _bufferLength bytes that were received but not yet consumed; it doubles when a
		/// line does not fit.
		/// </summary>
		private byte[] _buffer = new byte[ResponseBufferInitialLength];
		private int _bufferLength = 0;

		private readonly Imap _imap;

		private DeflateCompressor _compressor;
		private DeflateDecompressor _decompressor;
		private byte[] _decompressorBuffer;
		private byte[] _compressorBuffer;

		/// <remarks/>
		public ISocket Socket { get { return _socket; } }
		/// <remarks/>
		public EndPoint LocalEndPoint { get { return _socket.LocalEndPoint; } }
		/// <remarks/>
		public EndPoint RemoteEndPoint { get { return _socket.RemoteEndPoint; } }
		/// <remarks/>
		public TlsSocket SecureSocket { get { return _transport as TlsSocket; } }

		/// <remarks/>
		public ImapSocket (Imap imap, ISocketFactory factory)
		{
			factory = NetworkUtilExt.CreateFactory (factory, imap.Logger);

			_imap = imap;

			_socket = factory.CreateSocket ();
			_transport = _socket;
		}

		/// <remarks/>
		public void Connect (string serverName, int serverPort)
		{
			// The larger buffer sizes are applied only when the factory produced a ProxySocket.
			if (_imap.Settings.UseLargeBuffers)
			{
				ProxySocket proxySocket = _socket as ProxySocket;

				if (proxySocket != null)
				{
					proxySocket.SendBufferSize = 256 * 1024;
					proxySocket.ReceiveBufferSize = 4 * 1024 * 1024;
				}
			}
			_socket.Timeout = _imap.Timeout;
			_socket.Connect (serverName, serverPort);

			_imap.Log (LogLevel.Info, "Info", "Connection succeeded."); // [SECURITY] does not contain user-controlled data
		}

		/// <remarks/>
		public void Dispose()
		{
			if (_disposed)
				return;

			_transport.Close();
			_disposed = true;

			System.GC.SuppressFinalize (this);
		}

		/// <remarks/>
		public void Upgrade (TlsParameters parameters)
		{
			// The secure layer is built over the plain socket, and SecureSocket exposes it.
			_transport = NetworkUtilExt.GetSecureTransportLayer (_imap, _imap.Settings, _imap.Timeout, _socket, parameters);
		}

		/// <remarks/>
		internal bool Poll (int microSeconds)
		{
			// Buffered bytes count as readable, so callers don't wait on the socket for data
			// already received.
			if (_bufferLength > 0)
				return true;

			return _transport.Poll (microSeconds, SocketSelectMode.PollRead);
		}

		/// <remarks/>
		public int Receive()
		{
			// Appends into the free tail of _buffer.
			int received = Receive (_buffer, _bufferLength, _buffer.Length - _bufferLength);
			_bufferLength += received;
			return received;
		}

		/// <remarks/>
		public string ReceiveLine (out int total)
		{
			total = 0;
			// Returns the first line without its CRLF and shifts the remaining bytes to the start
			// of the buffer, while total reports how many bytes were read from the connection.
			// Example: a buffer holding "A1 OK\r\nX" yields "A1 OK" and leaves "X".
			int eol = FindEnd (_buffer, 0, _bufferLength);

			while (eol < 0)
			{
				total += Receive();

				eol = FindEnd (_buffer, 0, _bufferLength);
				if (eol >= 0)
					break;

				// When the buffer is full and still has no CRLF, it doubles so the next Receive
				// has room.
				if (_bufferLength >= _buffer.Length)
				{
					byte[] lb2 = new byte[_buffer.Length * 2];
					_buffer.CopyTo (lb2, 0);
					_buffer = lb2;
				}
			}

			// eol points just past the '\n', so eol - 2 leaves out the CRLF.
			string line = _imap.Encoding.GetString (_buffer, 0, eol - 2);
			_bufferLength -= eol;
			Array.Copy (_buffer, eol, _buffer, 0, _bufferLength);

			return line;
		}

		/// <remarks/>
		public int ReceiveData (byte[] buffer, int offset, int count)
		{
			// At most count bytes that are already buffered are served first, before the
			// connection is read again.
			int read = Math.Min (count, _bufferLength);
			if (read > 0)
			{
				Array.Copy (_buffer, 0, buffer, offset, read);
				_bufferLength -= read;
				Array.Copy (_buffer, read, _buffer, 0, _bufferLength);

				return read;
			}

			// With nothing buffered, data is read straight into the caller's buffer.
			return Receive (buffer, offset, count);
		}

		/// <summary>
		/// Without a decompressor this reads once from the transport. With one, it feeds compressed
		/// data until the decompressor has output and then returns up to count decompressed bytes.
		/// When the compressed stream reports Finished, the decompressor is dropped and the loop
		/// goes on reading plain data. A result of zero means the server closed the connection and
		/// throws.
		/// </summary>
		private int Receive (byte[] buffer, int offset, int count)
		{
			int received;
			while (true)
			{
				if (_decompressor == null || _decompressor.State != CompressorState.HasOutput)
				{
					// do not wait for the socket if the decompressor already has output ready

					// so that Timeout works
					while (!Poll (1000000))
						_imap.CheckTimeout();
				}

				if (_decompressor == null)
				{
					received = _transport.Receive (buffer, offset, count, SocketFlags.None);
					if (received <= 0)
						break;

					_imap.Log (LogLevel.Debug, "Info", "Received data: ", buffer, offset, received); // [SECURITY] does not contain user-controlled data
					break;

				}
				else if (_decompressor.State == CompressorState.NeedInput)
				{
					// Keeps reading until the decompressor has something to emit or the transport
					// returns 0.
					while ((received = _transport.Receive (_decompressorBuffer, 0, _decompressorBuffer.Length, SocketFlags.None)) != 0)
					{
						_decompressor.SetInput (_decompressorBuffer, 0, received, BlockFlag.None);
						if (_decompressor.State != CompressorState.NeedInput)
							break;

						// so that Timeout works
						_imap.CheckTimeout();
					}
				}

				switch (_decompressor.State)
				{
					case CompressorState.HasOutput:
						received = _decompressor.Process (buffer, offset, count);
						goto evaluateData;

					case CompressorState.NeedInput:
						received = 0;
						goto evaluateData;

					case CompressorState.Finished:
						_decompressor.Finish();
						_decompressor = null;
						break;
				}
			}

			evaluateData:

			if (received == 0)
			{
				_imap.Log (LogLevel.Info, "Info", "Connection closed by the server."); // [SECURITY] does not contain user-controlled data
				throw new ImapException ("The server has closed the connection.", ImapExceptionStatus.ConnectionClosed);
			}

			return received;
		}

		/// <remarks/>
		public void SendData (byte[] buffer, int offset, int count)
		{
			if (_compressor == null)
			{
				SendDataInner (buffer, offset, count);
			}
			else
			{
				// Each call is handed to the compressor as one block, and all the output it
				// produces is sent before returning.
				_compressor.SetInput (buffer, offset, count, BlockFlag.Sync);
				while (_compressor.State == CompressorState.HasOutput)
				{
					int processed = _compressor.Process (_compressorBuffer, 0, _compressorBuffer.Length);
					SendDataInner (_compressorBuffer, 0, processed);
				}
			}
		}

		private void SendDataInner (byte[] buffer, int offset, int count)
		{
			// Send may take fewer bytes than asked, so the loop repeats until every byte is sent.
			while (count > 0)
			{
				int sent = _transport.Send (buffer, offset, count, SocketFlags.None);
				_imap.Log (LogLevel.Debug, "Info", "Sent data: ", buffer, offset, sent); // [SECURITY] does not contain user-controlled data

				offset += sent;
				count -= sent;
			}
		}

		/// <summary>
		/// Returns the index just past the first "\r\n" in the range, or -1 if there is none; the
		/// scan starts at offset + 1 so the preceding byte can be checked. Example: "OK\r\n" gives
		/// 4.
		/// </summary>
		private static int FindEnd (byte[] buffer, int offset, int count)
		{
			int to = offset + count;

			// trying to find end sequence "\r\n"
			for (int pos = offset + 1; pos < to; pos++)
				if (buffer[pos] == '\n' && buffer[pos - 1] == '\r')
					return pos + 1;

			return -1;
		}

		/// <remarks/>
		public void StartCompression()
		{
			// Both directions switch to deflate at once. The 48 KB buffer receives compressed
			// input and the 4 KB buffer holds chunks of compressed output.
			_compressor = new DeflateCompressor();
			_decompressor = new DeflateDecompressor();
			_decompressorBuffer = new byte[48 * 1024];
			_compressorBuffer = new byte[4 * 1024];
		}
	}
}
