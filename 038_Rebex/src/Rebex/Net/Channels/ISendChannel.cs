using System;
using System.Threading.Tasks;

namespace Rebex.Net.Channels
{
	/// <summary>
	/// Defines a <see cref="IChannelLifecycle"/> that supports sending data.
	/// </summary>
	/// <remarks>
	/// The interface provides method and properties accessing the underlying channel comfortably.
	/// </remarks>
	/// <seealso cref="IChannelLifecycle"/>
	/// <seealso cref="SendAsync(ArraySegment{byte})"/>
	internal interface ISendChannel : IChannelLifecycle, IDisposable, IAsyncDisposable
	{
		/// <summary>
		/// Sends data to a connected socket.
		/// </summary>
		/// <param name="data">An array of type <see cref="byte"/> that contains the data to be sent.</param>
		/// <returns>
		/// A task that represents the asynchronous operation. The result of the task
		/// is the number of bytes sent to the socket.
		/// </returns>
		/// <exception cref="ArgumentNullException"><paramref name="data"/> is <c>null</c>.</exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// <paramref name="data"/> is larger than channel's capacity. <para/>
		/// </exception>
		/// <exception cref="System.ObjectDisposedException">
		/// This <see cref="ISendChannel"/> instance has already been disposed.
		/// </exception>
		/// <exception cref="System.Net.Sockets.SocketException">
		/// An error occurred when trying to access the socket.
		/// </exception>
		/// <remarks>
		/// <para>
		/// One should validate sent amount of data and proceed with proper behavior in the case of partially sent data.
		/// </para>
		/// </remarks>
		Task<int> SendAsync(ArraySegment<byte> data);

		/// <summary>
		/// Hints the underlying channel there won't be more data sent.
		/// </summary>
		/// <returns>
		/// A task that represents the asynchronous operation.
		/// </returns>
		/// <exception cref="System.ObjectDisposedException">
		/// This <see cref="ISendChannel"/> instance has already been disposed.
		/// </exception>
		/// <exception cref="System.Net.Sockets.SocketException">
		/// An error occurred when trying to access the socket.
		/// </exception>
		Task ShutdownAsync();
	}
}
