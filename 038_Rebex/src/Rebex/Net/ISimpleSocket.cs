namespace Rebex.Net
{
	/// <summary>
	/// Defines methods to access a TCP socket.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This interface only defines "basic" functionality that should be common
	/// to most types of socket-like components, be it <see cref="System.Net.Sockets.Socket"/>,
	/// a proxy socket, SSH port forwarding channel, SSH subsystem channel, or something else.
	/// </para>
	/// <para>
	/// The interface should provide a simplified access to "socket" object,
	/// using blocking I/O methods only.
	/// </para>
	/// </remarks>
	internal interface ISimpleSocket
	{
		/// <summary>
		/// Gets or sets the blocking I/O timeout in milliseconds.
		/// </summary>
		/// <value>
		/// Value between 0 and <see cref="System.Int32.MaxValue"/>.
		/// Zero value means an "infinite" timeout.
		/// </value>
		/// <remarks>
		/// <note type="implementnotes">
		/// When setting the timeout value via this property,
		/// the associated underlying "socket" property must be appropriately updated.
		/// </note>
		/// </remarks>
		int Timeout { get; set; }

		/// <summary>
		/// Determines the status of the socket, using a <see cref="System.Net.Sockets.SelectMode.SelectRead"/> mode.
		/// </summary>
		/// <param name="timeout">Specifies how long the poll should block while waiting for the status, expressed in microseconds.</param>
		/// <returns><c>true</c> if any of the following conditions is satisfied: <para/>
		/// (a) if <c>Listen</c> has been called and a connection is pending; <para/>
		/// (b) if data is available for reading; <para/>
		/// (c) if the connection has been closed, reset, or terminated; <para/>
		/// </returns>
		/// <remarks>
		/// <note type="implementnotes">
		/// The most simple way to implement it is to delegate this call to <see cref="System.Net.Sockets.Socket.Poll(System.Int32,System.Net.Sockets.SelectMode)">System.Net.Sockets.Socket.Poll(int, SelectMode)</see>
		/// method with <see cref="System.Net.Sockets.SelectMode.SelectRead"/>
		/// </note>
		/// </remarks>
		/// <exception cref="System.ObjectDisposedException">
		/// The operation has been attempted on a closed socket.
		/// </exception>
		/// <exception cref="System.Net.Sockets.SocketException">
		/// An error occurred when attempting to access the socket. 
		/// See the Remarks section for more information.
		/// </exception>
		/// <remarks>
		/// More information can be found in the <see cref="System.Net.Sockets.Socket.Poll(System.Int32,System.Net.Sockets.SelectMode)"/>
		/// documentation.
		/// </remarks>
		bool Poll(int timeout);

		/// <summary>
		/// Receives data from a connected socket.
		/// </summary>
		/// <param name="buffer">An array of type <see cref="byte"/> that is the storage location for the received data.</param>
		/// <param name="offset">Location in <paramref name="buffer"/> parameter to store the received data.</param>
		/// <param name="count">Number of bytes to receive.</param>
		/// <returns>The number of bytes received.</returns>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="buffer"/> is <c>null</c>.
		/// </exception>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// <paramref name="offset"/> or <paramref name="count"/> is less than 0. <para/>
		/// -or- <para/>
		/// <paramref name="offset"/> is greater than the length of the buffer. <para/>
		/// -or- <para/>
		/// <paramref name="count"/> is greater than the length of the buffer minus
		/// the value of the <paramref name="offset"/> parameter.
		/// </exception>
		/// <exception cref="System.ObjectDisposedException">
		/// The <see cref="System.Net.Sockets.Socket"/> has been closed.
		/// </exception>
		/// <exception cref="System.Net.Sockets.SocketException">
		/// An error occurred when trying to access the socket.
		/// </exception>
		/// <exception cref="IO.IOTimeoutException">
		/// A blocking operation timed out.
		/// </exception>
		/// <remarks>
		/// Refer to <see cref="System.Net.Sockets.Socket.Receive(byte[],int,int)">Socket.Receive()</see>
		/// method documentation or a list of potential errors and exceptions.
		/// </remarks>
		/// <remarks>
		/// <note type="implementnotes">
		/// The receive operation must be done blocking with the following implications:
		/// <list type="bullet">
		/// <item><term>SocketException:WouldBlock</term><description>Bad value of Timeout; -- infinite timeout when WouldBlock is expected</description></item>
		/// <item><term>SocketException:TimedOut</term><description>If the Receive operation was unable to complete within <see cref="Timeout"/>.</description></item>
		/// <item><term>IOTimeoutException</term><description>Internal exception translation from <see cref="System.Net.Sockets.SocketError.TimedOut"/> to match the documentation.</description></item>
		/// <item><term>ObjectDisposedException</term><description>If the socket has been already closed.</description></item>
		/// </list>
		/// </note>
		/// </remarks>
		int Receive(byte[] buffer, int offset, int count);

		/// <summary>
		/// Sends data to a connected socket.
		/// </summary>
		/// <param name="buffer">An array of type <see cref="byte"/> that contains the data to be sent.</param>
		/// <param name="offset">Location in <paramref name="buffer"/> parameter to send.</param>
		/// <param name="count">Number of bytes to send.</param>
		/// <returns>The number of bytes sent to the <see cref="System.Net.Sockets.Socket"/>.</returns>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="buffer"/> is <c>null</c>.
		/// </exception>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// <paramref name="offset"/> or <paramref name="count"/> is less than zero.
		/// -or-
		/// <paramref name="offset"/> is greater than the length of <paramref name="buffer"/>.
		/// -or-
		/// <paramref name="count"/> is greater than the length of <paramref name="buffer"/> minus the value of the <paramref name="offset"/> parameter.
		/// </exception>
		/// <exception cref="System.Net.Sockets.SocketException">
		/// An error occurred when attempting to access the socket.
		/// See the Remarks section for more information.
		/// </exception>
		/// <exception cref="System.ObjectDisposedException">
		/// The socket has been closed.
		/// </exception>
		/// <remarks>
		/// Refer to <see cref="System.Net.Sockets.Socket.Send(byte[],int,int)">Socket.Send()</see>
		/// method documentation or a list of potential errors and exceptions.
		/// </remarks>
		/// <remarks>
		/// <note type="implementnotes">
		/// The send operation must be done blocking.
		/// </note>
		/// </remarks>
		int Send(byte[] buffer, int offset, int count);

		/// <summary>
		/// Closes the <see cref="System.Net.Sockets.Socket"/> connection and releases all associated resources.
		/// </summary>
		void Close();
	}
}
