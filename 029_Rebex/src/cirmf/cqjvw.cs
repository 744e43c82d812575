using System;
using System.Net;
using System.Net.Sockets;

namespace cirmf
{
	/// <summary>
	/// Socket-like class that is designed for application using this package as a simplified surrogate for the native
	/// <see cref="System.Net.Sockets.Socket"/> implementation.
	/// </summary>
	/// <remarks>
	/// This class exists only for internal purposes and is neither documented nor suggested to be used by end user code.
	/// </remarks>
	internal class cqjvw : ddane, IDisposable
	{
		/// <summary>
		/// Both constructors set this; it is never replaced, so every connection made through this
		/// instance comes from the same service socket.
		/// </summary>
		private readonly rqmxf tcp;
		/// <summary>
		/// Stays null until a Connect overload runs or the connected constructor supplies it; Send
		/// and Receive throw while it is null.
		/// </summary>
		private mwtsd connection;

		/// <summary>
		/// Creates new instance of <see cref="cqjvw"/> class bound with specified network-level service socket.
		/// </summary>
		/// <param name="tcp">Underlying networking service socket to be bound with new instance.</param>
		internal cqjvw(rqmxf tcp)
		{
			this.tcp = tcp;
		}

		/// <summary>
		/// Creates a new connected instance of <see cref="cqjvw"/> class bound with specified network-level service
		/// connection.
		/// </summary>
		/// <param name="connection">Underlying networking service connection to be bound with new instance.</param>
		internal cqjvw(mwtsd connection)
		{
			// The service socket is taken from the connection itself, so the two always belong
			// together.
			tcp = connection.ajyen;
			this.connection = connection;
		}


		/// <summary>
		/// Gets the underlying object used by this instance to communicate with network service.
		/// </summary>
		/// <value>The underlying object used by this instance to communicate with network service.</value>
		public keoet tzxge
		{
			get => tcp.oksje();
		}


		/// <summary>
		/// Gets amount of time (in milliseconds) to wait for send and receive operations on this instance.
		/// </summary>
		/// <remarks>
		/// Setting this property has no effect.
		/// </remarks>
		/// <value>
		/// Amount of time (in milliseconds) to wait for send and receive operations on this instance.
		/// </value>
		public int Timeout { get => tcp.aicoa; set { } }


		/// <summary>
		/// Gets amount of bytes to be received from established connection.
		/// </summary>
		/// <value>
		/// The amount of bytes to be received from established connection.
		/// </value>
		public int qvllz
		{
			get
			{
				// Bytes already buffered on the connection are reported first, without touching
				// the transport.
				int cyun = connection.scgfd;

				// Only when nothing is buffered is the connection asked, with a zero argument, for
				// a count.
				if (cyun > 0) return cyun;

				// A negative result from the query is clamped to zero, so callers never see a
				// count below zero.
				return Math.Max(0, connection.nanyg(0));
			}
		}

		/// <summary>
		/// Gets a value indicating whether the socket is connected.
		/// </summary>
		/// <value>
		/// <c>true</c> if the socket is connected or there is data available to be received; otherwise,
		/// <c>false</c>.
		/// </value>
		public bool Connected
		{
			get
			{
				var c = connection;
				// A null connection means Connect has not run yet.
				if (c == null) return false;
				// Pending data counts as connected even if the state below would say otherwise, so
				// a reader can still drain bytes after the peer closes.
				if (qvllz > 0) return true;
				// This reads the field again rather than the local copy taken above.
				return connection.iudqs == xtrae.unqlb;
			}
		}

		/// <summary>
		/// Always returns <c>null</c>.
		/// </summary>
		/// <value>
		/// <c>null</c>.
		/// </value>
		public EndPoint LocalEndPoint
		{
			get => null;
		}

		/// <summary>
		/// Always returns <c>null</c>.
		/// </summary>
		/// <value>
		/// <c>null</c>.
		/// </value>
		public EndPoint RemoteEndPoint
		{
			get => null;
		}


		/// <summary>
		/// Gets the status of the socket.
		/// </summary>
		/// <param name="microSeconds">Operation blocking length (in microseconds).</param>
		/// <param name="mode">Operation to be checked for.</param>
		/// <returns>
		/// <c>true</c> if the status of the socket matches the specified mode; otherwise, <c>false</c>.
		/// </returns>
		public bool Poll(int microSeconds, vehpo mode)
		{
			// Unlike Send and Receive, there is no null check here, so polling before Connect
			// fails on the null connection.
			return connection.eykam(microSeconds, mode);
		}


		/// <summary>
		/// Connects to the remote host.
		/// </summary>
		/// <param name="remoteEP">The remote <see cref="EndPoint"/> to connect to.</param>
		public void Connect(EndPoint remoteEP)
		{
			// Only IP endpoints are accepted, because the address is passed on as text together
			// with the port.
			if (!(remoteEP is IPEndPoint ipep)) throw new ArgumentException(global::go.hd(817));

			// Each Connect replaces the current connection without closing the previous one.
			connection = tcp.gxljt(ipep.Address.ToString(), ipep.Port);
		}

		/// <summary>
		/// Connects to the remote host specified by host name.
		/// </summary>
		/// <param name="serverName">Host name to connect to.</param>
		/// <param name="serverPort">Server service port to connect to.</param>
		public void Connect(string serverName, int serverPort)
		{
			connection = tcp.gxljt(serverName, serverPort);
		}


		/// <summary>
		/// Sends data to a connected socket.
		/// </summary>
		/// <param name="buffer">An array of type <see cref="byte"/> that contains the data to be sent.</param>
		/// <param name="offset">The position in the data buffer at which to begin sending data.</param>
		/// <param name="count">The number of bytes to send.</param>
		/// <param name="socketFlags">A bitwise combination of the SocketFlags values.</param>
		/// <returns>The number of bytes sent.</returns>
		public int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			// Sending before Connect, or on an instance built without a connection, throws instead
			// of failing on null.
			if (connection == null) throw new InvalidOperationException(global::go.hd(5859));

			// The socket flags argument is ignored.
			return connection.fuqcr(buffer, offset, count);
		}

		/// <summary>
		/// Receives data from a connected socket into a receive buffer.
		/// </summary>
		/// <param name="buffer">An array of type <see cref="byte"/> that is the storage location for the received
		/// data.</param>
		/// <param name="offset">The location in the <paramref name="buffer"/> parameter to store the received data.
		/// </param>
		/// <param name="count">The number of bytes to <paramref name="buffer"/>.</param>
		/// <param name="socketFlags">A bitwise combination of the SocketFlags values.</param>
		/// <returns>The number of bytes received.</returns>
		public int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			if (connection == null) throw new InvalidOperationException(global::go.hd(5859));

			// The socket flags argument is ignored here as well.
			return connection.eeldb(buffer, offset, count);
		}


		/// <summary>
		/// Disables the socket for both receiving and sending.
		/// </summary>
		/// <param name="how">One of the <see cref="SocketShutdown"/> values.</param>
		public void Shutdown(SocketShutdown how)
		{
			if (connection != null)
			{
				// The requested shutdown direction is ignored; the same call is made for every
				// value.
				connection.kiupa();
			}
		}

		/// <summary>
		/// Closes the socket connection.
		/// </summary>
		public void Close()
		{
			if (connection != null)
			{
				connection.aazdj();
			}
		}

		/// <summary>Releases all resources used by the current instance of the <see cref="cqjvw"/> class.</summary>
		public void Dispose()
		{
			// Dispose only closes the connection; the service socket passed in is left alone.
			Close();
		}
	}
}
