using System;
using System.Threading.Tasks;

namespace Rebex.Net.Channels
{
	/// <summary>
	/// Defines a <see cref="IChannelLifecycle"/> that supports receiving data.
	/// </summary>
	/// <remarks>
	/// <para>
	/// A blob received from the channel is delivered in-order.
	/// </para>
	/// <para>
	/// The interface provides method and properties accessing the underlying channel comfortably.
	/// </para>
	/// </remarks>
	/// <seealso cref="IChannelLifecycle"/>
	/// <seealso cref="ReceiveAsync(ArraySegment{byte})"/>
	internal interface IReceiveChannel : IChannelLifecycle, IDisposable, IAsyncDisposable
	{
		/// <summary>
		/// Receives data from a connected socket.
		/// </summary>
		/// <param name="data">An array of type <see cref="byte"/> that is the storage location for the received data.</param>
		/// <returns>
		/// A task that represents the asynchronous operation. The result of the task
		/// is the number of bytes received.
		/// </returns>
		/// <exception cref="ArgumentNullException"><paramref name="data"/> is <c>null</c>.</exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// <paramref name="data"/> is larger than channel's capacity.
		/// </exception>
		/// <exception cref="System.ObjectDisposedException">
		/// This <see cref="IReceiveChannel"/> instance has already been disposed.
		/// </exception>
		/// <exception cref="System.Net.Sockets.SocketException">
		/// An error occurred when trying to access the socket.
		/// </exception>
		Task<int> ReceiveAsync(ArraySegment<byte> data);
	}
}
