using System;
using System.Net;
using System.Diagnostics;
using System.Net.Sockets;

using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace Pop3Internal
{
	/// <summary>
	/// This class handles the network connection and receiving/sending functionality.
	/// </summary>
	internal class Pop3Connection
	{
		#region Constants

		/// <summary>
		/// Sized to hold one whole server reply line; ReadLine fails with "response is too long"
		/// once this many bytes arrive without a CRLF.
		/// </summary>
		private const int ReceiveBufferSize = 4096;	// size of buffer for received data

		#endregion

		#region Fields

		private bool disposed;	// was the object disposed?

		private ISocket baseSocket;			// underlying network connection (physical layer)
		private EndPoint remoteEndPoint;	// remote endpoint (to which @baseSocket is connected to)

		private byte[] buffer = new byte[ReceiveBufferSize];	// buffer to store incomming data
		/// <summary>
		/// Bytes at the start of buffer left over after the last line ReadLine returned;
		/// ReadIntoStream drains them before reading from the network.
		/// </summary>
		private int bufferedCount;     // amount of data available in @buffer

		private Pop3 client; // related POP3 client

		// TLS/SSL
		private TlsSocket tlsSocket;

		// TLS/SSL: debug
		private TlsDebugEventHandler debugHandler;
		/// <summary>
		/// Non-null only while subscribed to tlsSocket.Debug, so the handler is added or removed at
		/// most once.
		/// </summary>
		private TlsDebugEventHandler debugForwarder;

		/// <summary>
		/// Remembered before TLS starts so UpgradeToTls can apply it to the new TlsSocket.
		/// </summary>
		private TlsDebugLevel debugLevel = TlsDebugLevel.Record;

		#endregion

		#region Properties

		// underlying network connection (physical layer)
		public ISocket Socket
		{
			get
			{
				return baseSocket;
			}
		}

		// local endpoint of the underlying connection
		public EndPoint LocalEndPoint
		{
			get
			{
				return baseSocket.LocalEndPoint;
			}
		}

		// remote endpoint (to which @baseSocket is connected to)
		public EndPoint RemoteEndPoint
		{
			get
			{
				return remoteEndPoint;
			}
		}

		// TLS/SSL
		public TlsSocket TlsSocket
		{
			get
			{
				return tlsSocket;
			}
		}
		#endregion

		#region Lifecycle

		/// <summary>
		/// Creates a new instance and connects the POP3 client to the server.
		/// </summary>
		/// <param name="pop3">Related Pop3 object.</param>
		/// <param name="factory">Network connection factory.</param>
		/// <param name="serverName">DNS name or IP address of remote host.</param>
		/// <param name="serverPort">Connection port on remote host.</param>
		public Pop3Connection(Pop3 pop3, ISocketFactory factory, string serverName, int serverPort)
		{
			// start connecting
			if (factory == null)
			{
				// A null factory falls back to a default Proxy.
				factory = new Proxy();
			}

			client = pop3;

			// Connect to the server
			ISocket socket = factory.CreateSocket();
			// Connects asynchronously and polls for completion so client.dufNZZ runs during the
			// wait.
			IAsyncResult ar = socket.BeginConnect(serverName, serverPort, null, null);
			try
			{
				WaitForCompletion(ar);
				socket.EndConnect(ar);

				remoteEndPoint = socket.RemoteEndPoint;

				baseSocket = socket;
			}
			catch
			{
				// The socket is closed only here on failure; on success ownership passes to
				// baseSocket.
				socket.Close();
				throw;
			}

			// log
			client.gs(LogLevel.Info, "Info", "Connection succeeded.");
		}

		public void Close()
		{
			// Close runs only once; later calls do nothing.
			if (disposed)
			{
				return;
			}

			// Only one socket is closed: the TLS socket when present, since it also closes the
			// socket beneath it.
			if (tlsSocket != null)
			{
				// close TLS/SSL socket (it closes also underlying socket)
				tlsSocket.Close();

				disposed = true;
				GC.SuppressFinalize(this);
			}
			else
			{
				// close physical connecion
				baseSocket.Close();

				disposed = true;
				GC.SuppressFinalize(this);
			}
		}
		#endregion

		#region TLS/SSL: Debug

		public void SetDebugHandler(TlsDebugLevel level, TlsDebugEventHandler handler)
		{
			debugHandler = handler;
			debugLevel = level;

			if (tlsSocket == null)
			{
				return;
			}

			// Subscribes only on the change from no handler to a handler, and unsubscribes only on
			// the reverse change, so the forwarder is never attached twice.
			if (debugForwarder == null && handler != null)
			{
				debugForwarder = OnTlsDebug;
				tlsSocket.DebugLevel = level;
				tlsSocket.Debug += debugForwarder;
			}
			else if (debugForwarder != null && handler == null)
			{
				tlsSocket.DebugLevel = TlsDebugLevel.None;
				tlsSocket.Debug -= debugForwarder;
				debugForwarder = null;
			}
			else if (handler != null)
			{
				tlsSocket.DebugLevel = level;
			}
		}

		private void OnTlsDebug(object sender, TlsDebugEventArgs e)
		{
			// Copied to a local so a concurrent SetDebugHandler(…, null) cannot null it between
			// the check and the call.
			TlsDebugEventHandler handler = debugHandler;
			if (handler == null)
			{
				return;
			}
			// Reported with the POP3 client as sender, not the TLS socket.
			handler(client, e);
		}

		#endregion

		#region TLS/SSL: Negotiate

		public void UpgradeToTls(TlsParameters parameters)
		{
			client.gs(LogLevel.Info, "Info", "Upgrading connection to TLS/SSL.");

			// create TlsSocket
			tlsSocket = new TlsSocket(baseSocket);
			// Reapplies any handler set before the upgrade to the new socket.
			SetDebugHandler(debugLevel, debugHandler);

			// set parameters
			tlsSocket.Parameters = parameters;

			// set timeout
			tlsSocket.Timeout = client.Timeout;

			// log
			var logWriter = client.LogWriter;
			if (logWriter != null)
			{
				tlsSocket.LogWriter = new Pop3Enums.q(logWriter, client.GetType(), client.EiJuL, null);
			}

			// negotiate TLS/SSL connection
			try
			{
				tlsSocket.Negotiate();
			}
			catch
			{
				// close the socket on failure too
				tlsSocket.Close();
				// Cleared so later sends and receives do not use the failed TLS socket.
				tlsSocket = null;

				throw;
			}

			// log
			client.gs(LogLevel.Info, "Info", "Connection upgraded to TLS/SSL.");
		}
		#endregion

		#region Event Handlers

		private void WaitForCompletion(IAsyncResult ar)
		{
			while (!ar.IsCompleted)
			{
				// Runs once per millisecond while the connect is pending.
				client.dufNZZ();
				System.Threading.Thread.Sleep(1);
			}
		}
		#endregion

		#region Data Handling

		private bool Poll(int microSeconds)
		{
			ISocket socket = baseSocket;

			// select our underlying socket ...
			if (tlsSocket != null)
			{
				// Once TLS is active, polling goes through the TLS socket so data it has already
				// decrypted counts as readable.
				socket = tlsSocket;
			}

			return socket.Poll(microSeconds, SocketSelectMode.SelectRead);
		}

		public int ReadIntoStream(aa items, bool readRest)
		{
			int bytesReceived;

			// empty the temporary buffer
			if (bufferedCount > 0)
			{
				// Bytes left over after a reply line are passed to the stream first, before any
				// network read.
				bytesReceived = bufferedCount;
				bufferedCount = 0;
			}
			else
			{
				bytesReceived = Receive(buffer, 0, buffer.Length);
			}

			long prevCount = items.mz;
			items.Write(buffer, 0, bytesReceived);
			// Counts only what the stream accepted; this may be fewer than were received, for
			// example once the end of data is reached.
			bytesReceived = (int)(items.mz - prevCount);

			if (items.na)
			{
				// read all items from the socket,
				// we know that no more data is coming
				bool netDataReceived = Poll(10000);
				if (netDataReceived)
				{
					// Readable with nothing available means the server closed the connection.
					if (baseSocket.Available == 0 && (tlsSocket == null || tlsSocket.Available == 0))
					{
						client.gs(LogLevel.Info, "Info", "Connection closed.");
						throw new Pop3Exception("The server has closed the connection.", Pop3ExceptionStatus.ConnectionClosed);
					}

					if (!readRest)
					{
						throw new Pop3Exception("Unexpected data following end of data.", Pop3ExceptionStatus.ServerProtocolViolation);
					}

					items.fo();
				}
			}
			else
			{
				// this is not last read of the items

				// answer either expected or unexpected circumstances
				if (readRest)
				{
					// expected, let's pass all data to the user

					// read the rest
					bool netDataReceived = Poll(10000);
					if (items.nb && !netDataReceived)
					{
						items.fo();
					}
				}
			}

			return bytesReceived;
		}

		public string ReadLine(out int bytesReceived)
		{
			// by default 0 new bytes from the network were processed
			// this variable is incremented in the while loop below if needed
			bytesReceived = 0;

			// try to find end of response in temporary buffer, clear it and return response if found
			int index = FindLineEnd(buffer, 0, bufferedCount);

			// temporary buffer doesn't contain end of response, read new one with server response
			while (index < 0)
			{
				// Appends after the bytes already buffered, so a CRLF split across two reads is
				// still found.
				int read = Receive(buffer, bufferedCount, buffer.Length - bufferedCount);
				bufferedCount += read;
				bytesReceived += read;

				index = FindLineEnd(buffer, 0, bufferedCount);
				if (index >= 0)
					break;

				// check for maximum response length
				if (bufferedCount >= buffer.Length)
				{
					// The buffer is full with no CRLF; a single reply longer than 4096 bytes is
					// rejected.
					throw new Pop3Exception("POP3 response is too long.", Pop3ExceptionStatus.ServerProtocolViolation);
				}
			}

			// we have response
			string response = client.Encoding.GetString(buffer, 0, index - 2);

			// move rest of the buffer
			bufferedCount -= index;
			// Shifts the unread bytes to the front so the buffer always starts at the next line.
			Array.Copy(buffer, index, buffer, 0, bufferedCount);

			return response;
		}

		private int Receive(byte[] data, int off, int count)
		{
			bool dataAvailable;

			// wait for data
			while (true)
			{
				// abort operation if requested
				if (client.Q8vfpZ)
					client.dufNZZ();

				// receive some bytes
				dataAvailable = Poll(1000000);		// 1000000 = 1 second

				// when there is some data, we are finished waiting
				if (dataAvailable)
					break;

				// check for abort or request for diagnostics 
				client.dufNZZ();

				// wait for data again
			}

			// receive some data
			int read;
			if (tlsSocket != null)
			{
				read = tlsSocket.Receive(data, off, count, SocketFlags.None);
			}
			else
			{
				read = baseSocket.Receive(data, off, count, SocketFlags.None);
			}

			// if nothing was received, remote host closed the connection
			if (read == 0)
			{
				// log
				client.gs(LogLevel.Info, "Info", "Connection closed.");
				throw new Pop3Exception("The server has closed the connection.", Pop3ExceptionStatus.ConnectionClosed);
			}

			// diagnostics
			client.gs(LogLevel.Debug, "Info", "Received data: ", data, off, read);

			return read;
		}

		public void SendRaw(byte[] data)
		{
			byte[] buffer = data;
			int offset = 0;
			int count = buffer.Length;

			// Send may accept only part of the data, so it repeats until every byte is sent.
			while (count > 0)
			{
				int bytes;
				if (tlsSocket != null)
				{
					bytes = tlsSocket.Send(buffer, offset, count, SocketFlags.None);
				}
				else
				{
					bytes = baseSocket.Send(buffer, offset, count, SocketFlags.None);
				}

				// diagnostics
				client.gs(LogLevel.Debug, "Info", "Sent data: ", buffer, offset, bytes);

				offset += bytes;
				count -= bytes;
			}
		}
		#endregion

		#region Utilities

		private static int FindLineEnd(byte[] data, int offset, int count)
		{
			int end = offset + count;
			// Starts at offset + 1 because each check also looks at the byte before; with fewer
			// than 2 bytes it returns -1.
			int index = offset + 1;
			while (index < end)
			{
				if (data[index] == '\n' && data[index - 1] == '\r')
				{
					// Returns the index just past the LF, which is the length of the line
					// including its CRLF.
					return index + 1;
				}
				index++;
			}

			return -1;
		}
		#endregion
	}
}
