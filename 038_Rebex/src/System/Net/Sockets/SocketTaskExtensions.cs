using System.Threading.Tasks;

namespace System.Net.Sockets;

/// <summary>
/// Exposes additional task-based operations for <see cref="Socket"/>.
/// </summary>
internal static class SocketTaskExtensions
{
	/// <summary>
	/// Cached Begin/EndReceive callback.
	/// </summary>
	private static readonly AsyncCallback _cachedEndReceiveCallback = new(endReceiveCallback);

	/// <summary>
	/// Cached Begin/EndSend callback.
	/// </summary>
	private static readonly AsyncCallback _cachedEndSendCallback = new(endSendCallback);

	/// <summary>
	/// Cached BeginAccept/EndAccept callback.
	/// </summary>
	private static readonly AsyncCallback _cachedEndAcceptCallback = new(endAcceptCallback);


	/// <summary>
	/// Receives a data buffer into a specified region of an array and returns a task representing the operation.
	/// </summary>
	/// <param name="socket">Target socket.</param>
	/// <param name="buffer">An array of type <see cref="T:Byte"/> that is the storage location for the received data.</param>
	/// <param name="socketFlags">A bitwise combination of the <see cref="T:SocketFlags"/> values.</param>
	/// <returns>
	/// Task which represents the asynchronous operation.
	/// Once completed, TResult denotes the number of bytes copied into buffer array.
	/// </returns>
	/// <remarks>
	/// The task is guaranteed to be completed if an exception is thrown by this method.
	/// </remarks>
	public static Task<int> ReceiveAsync(this Socket socket, ArraySegment<byte> buffer, SocketFlags socketFlags)
	{
		if (socket == null) throw new ArgumentNullException(nameof(socket));

		// The socket is stored as the task's AsyncState so the static callback can call EndReceive
		// without a closure.
		var tcs = new TaskCompletionSource<int>(socket);

		// A null buffer array, or a bad offset or count, throws here, before the returned task
		// exists.
		socket.BeginReceive(buffer.Array!, buffer.Offset, buffer.Count, socketFlags, _cachedEndReceiveCallback, tcs);

		return tcs.Task;
	}

	/// <summary>
	/// Sends data to a connected <see cref="T:Socket"/> and returns a task representing the operation.
	/// </summary>
	/// <param name="socket">Target socket.</param>
	/// <param name="buffer">An array of type <see cref="T:Byte"/> that contains the data to be transmitted.</param>
	/// <param name="socketFlags">A bitwise combination of the <see cref="T:SocketFlags"/> values.</param>
	/// <returns>
	/// Task which represents the asynchronous operation.
	/// Once completed, TResult denotes the number of bytes sent.
	/// </returns>
	/// <remarks>
	/// The task is guaranteed to be completed if an exception is thrown by this method.
	/// </remarks>
	public static Task<int> SendAsync(this Socket socket, ArraySegment<byte> buffer, SocketFlags socketFlags)
	{
		if (socket == null) throw new ArgumentNullException(nameof(socket));

		var tcs = new TaskCompletionSource<int>(socket);

		// The callback may run before this method returns when the send completes synchronously.
		socket.BeginSend(buffer.Array!, buffer.Offset, buffer.Count, socketFlags, _cachedEndSendCallback, tcs);

		return tcs.Task;
	}

	/// <summary>
	/// Creates a new <see cref="T:Socket"/> for a newly created connection and returns a task representing the operation.
	/// </summary>
	/// <param name="socket">Target socket.</param>
	/// <returns>
	/// Task which represents the asynchronous operation.
	/// Once completed, TResult contains the created <see cref="T:Socket"/> for the newly created connection.
	/// </returns>
	/// <remarks>
	/// The task is guaranteed to be completed if an exception is thrown by this method.
	/// </remarks>
	public static Task<Socket> AcceptAsync(this Socket socket)
	{
		if (socket == null) throw new ArgumentNullException(nameof(socket));

		var tcs = new TaskCompletionSource<Socket>(socket);

		// The accepted connection is handed back as a new socket through the task result.
		socket.BeginAccept(_cachedEndAcceptCallback, tcs);

		return tcs.Task;
	}

	/// <summary>
	/// Generic callback called when BeginAccept completes.
	/// </summary>
	/// <param name="asyncResult">The status of an asynchronous operation.</param>
	private static void endAcceptCallback(IAsyncResult asyncResult)
	{
		var tcs = (TaskCompletionSource<Socket>)asyncResult.AsyncState!;
		// Recovered from the AsyncState given to the completion source in AcceptAsync.
		var socket = (Socket)tcs.Task.AsyncState!;

		try
		{
			// EndAccept throws when the accept failed or the socket was closed; the catch turns
			// that into a faulted task.
			var result = socket.EndAccept(asyncResult);

			tcs.TrySetResult(result);
		}
		catch (Exception ex)
		{
			tcs.TrySetException(ex);
		}
	}

	/// <summary>
	/// Generic callback called when BeginReceive completes.
	/// </summary>
	/// <param name="asyncResult">The status of an asynchronous operation.</param>
	private static void endReceiveCallback(IAsyncResult asyncResult)
	{
		var tcs = (TaskCompletionSource<int>)asyncResult.AsyncState!;
		var socket = (Socket)tcs.Task.AsyncState!;

		try
		{
			// A result of zero means the remote side closed the connection rather than an error.
			var result = socket.EndReceive(asyncResult);
			tcs.TrySetResult(result);
		}
		catch (Exception ex)
		{
			tcs.TrySetException(ex);
		}
	}

	/// <summary>
	/// Generic callback called when BeginSend completes.
	/// </summary>
	/// <param name="asyncResult">The status of an asynchronous operation.</param>
	private static void endSendCallback(IAsyncResult asyncResult)
	{
		var tcs = (TaskCompletionSource<int>)asyncResult.AsyncState!;
		var socket = (Socket)tcs.Task.AsyncState!;

		try
		{
			// EndSend may throw the socket error, and the catch places it on the task instead of
			// on the I/O thread.
			var result = socket.EndSend(asyncResult);
			tcs.TrySetResult(result);
		}
		catch (Exception ex)
		{
			tcs.TrySetException(ex);
		}
	}
}
