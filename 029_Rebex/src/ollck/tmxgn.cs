using System.Net.Sockets;

namespace ollck
{
    /// <summary>
	/// Exposes a wrapped socket through the transport interface.
	/// </summary>
	internal class tmxgn : keekl
	{
		private readonly qvfav m_socket;

		/// <summary>
		/// Initializes a new instance that wraps the specified socket.
		/// </summary>
		/// <param name="socket">The socket which should be encapsulated/used.</param>
		public tmxgn(qvfav socket)
		{
			// No null check is made, so a null socket fails only on the first member call.
			m_socket = socket;
		}

		/// <summary>
		/// Gets or sets the timeout of the underlying socket.
		/// </summary>
		public int Timeout
		{
			get { return m_socket.Timeout; }
			// The value is not validated here.
			set { m_socket.Timeout = value; }
		}

		/// <summary>
		/// Closes the underlying socket.
		/// </summary>
		public void Close()
		{
			m_socket.Close();
		}

		/// <summary>
		/// Polls the underlying socket.
		/// </summary>
		/// <param name="microSeconds">The time to wait for a response.</param>
		/// <returns>The result of the poll.</returns>
		public bool Poll(int microSeconds)
		{
			// The poll mode is fixed here, so callers choose only the wait time, which is passed
			// through unchanged.
			return m_socket.Poll(microSeconds, nqrnm.cuhvs);
		}

		/// <summary>
		/// Receives data from the underlying socket.
		/// </summary>
		/// <param name="buffer">The array of type Byte that is the storage location for the received data.</param>
		/// <param name="offset">An Int32 representing the position in the buffer parameter at which to store the data.</param>
		/// <param name="count">An Int32 representing the number of bytes to receive.</param>
		/// <returns>This method returns an Int32 value that indicates the number of bytes received.</returns>
		public int Receive(byte[] buffer, int offset, int count)
		{
			// The returned count is passed back unchanged; callers should rely on it rather than
			// assume count bytes arrived.
			return m_socket.Receive(buffer, offset, count, SocketFlags.None);
		}

		/// <summary>
		/// Sends data through the underlying socket.
		/// </summary>
		/// <param name="buffer">The array of type Byte that contains the data to send.</param>
		/// <param name="offset">An Int32 that represents the zero-based position in the buffer parameter at which to begin sending data.</param>
		/// <param name="count">An Int32 that represents the number of bytes to send.</param>
		/// <returns>This method returns an Int32 value that indicates the number of bytes sent.</returns>
		public int Send(byte[] buffer, int offset, int count)
		{
			// The returned count is passed back unchanged; callers should rely on it rather than
			// assume count bytes were sent.
			return m_socket.Send(buffer, offset, count, SocketFlags.None);
		}

		/// <summary>
		/// Gets the underlying socket.
		/// </summary>
		public qvfav GetSocket()
		{
			// This returns the wrapped instance itself, so closing it or changing its timeout also
			// affects this wrapper.
			return m_socket;
		}
	}
}
