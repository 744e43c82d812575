using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Tasks;
using Rebex.Utils;

namespace Rebex.Net.Channels
{
	#region ChannelExtensions

	/// <summary>
	/// Extension helpers that add timeouts, cancellation and loop-until-done semantics on top of
	/// the single-shot ReceiveAsync and SendAsync of a channel.
	/// </summary>
	internal static class ChannelExtensions
	{
		/// <summary>
		/// Completes only when the whole view has been filled; each call may return fewer bytes
		/// than asked.
		/// </summary>
		public static async Task ReceiveAllAsync(this IReceiveChannel channel, ArrayView<Byte> data)
		{
			var remaining = data.Count;
			while (remaining > 0)
			{
				// Each receive targets the unfilled tail. For a 10-byte view after 4 bytes
				// arrived, remaining is 6 and the slice starts at offset 4.
				var read = await channel.ReceiveAsync((ArraySegment<Byte>)data.Slice(data.Count - remaining)).ConfigureAwait(false);
				// A receive that returns 0 means the peer closed the stream before the view
				// was filled.
				if (read == 0)
					throw new System.IO.EndOfStreamException();
				remaining -= read;
			}
		}

		public static Task SendAllAsync(this ISendChannel channel, ArrayView<Byte> data)
		{
			// Routes to the ArraySegment overload with no cancellation, so the null checks there
			// also cover this overload.
			return channel.SendAllAsync((ArraySegment<Byte>)data, CancellationToken.None);
		}

		public static Task SendAllAsync(this ISendChannel channel, ArrayView<Byte> data, Int32 timeoutInMs)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			// The timeout only stops the wait on the returned task; the send loop underneath is
			// not cancelled and keeps running.
			return channel.SendAllAsync(data).WaitAsync(TimeSpan.FromMilliseconds(timeoutInMs));
		}

		public static Task SendAllAsync(this ISendChannel channel, ArrayView<Byte> data, TimeSpan timeout)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			return channel.SendAllAsync(data).WaitAsync(timeout);
		}

		public static Task SendAllAsync(this ISendChannel channel, ArraySegment<Byte> data, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");  // NOTE: Use to trigger exception in the caller to gain better exception stacktrace

			if (data.Array == null)
				throw new ArgumentException("Array cannot be null.", "data");

			// Cancellation is applied twice: between sends inside the loop, and by WaitAsync, so
			// the caller is released even while one SendAsync is still pending.
			return sendAllAsyncInner(channel, (ArrayView<Byte>)data, cancellationToken).WaitAsync(cancellationToken);
		}

		/// <summary>
		/// Sends until the view is empty. An empty view completes at once without calling
		/// SendAsync.
		/// </summary>
		private static async Task sendAllAsyncInner(ISendChannel channel, ArrayView<Byte> data, CancellationToken cancellationToken)
		{
			while (!data.IsEmpty)
			{
				// Checked before each send so a cancelled token stops further writes, though a
				// send already started still runs to its end.
				cancellationToken.ThrowIfCancellationRequested();

				var sent = await channel.SendAsync((ArraySegment<Byte>)data).ConfigureAwait(false);
				// Drops the bytes already accepted. After sending 3 of 8 bytes, the next send
				// starts at offset 3 with 5 bytes left.
				data = data.Slice(sent);
			}
		}

		public static Task SendAllAsync(this ISendChannel channel, ArrayView<Byte> data, TimeSpan timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			// Cancellation reaches both the send loop and the wait, while the timeout reaches only
			// the wait.
			return channel.SendAllAsync((ArraySegment<Byte>)data, cancellationToken).WaitAsync(timeout, cancellationToken);
		}

		public static Task SendAllAsync(this ISendChannel channel, ArrayView<Byte> data, Int32 timeoutInMs, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			return channel.SendAllAsync((ArraySegment<Byte>)data, cancellationToken).WaitAsync(TimeSpan.FromMilliseconds(timeoutInMs), cancellationToken);
		}

		#region SendAllWithDisposeIfTimeoutPolicyAsync

		/// <summary>
		/// Repeatedly sends provided data from the buffer through the <see cref="ISendChannel"/>
		/// interface until all the bytes are sent or when the job is canceled or timed out.
		/// </summary>
		/// <param name="channel">The reference to the <see cref="ISendChannel"/> interface.</param>
		/// <param name="data"><see cref="ArraySegment{T}"/> for the data to be sent.</param>
		/// <param name="timeoutInMs">Timeout for reaching the destination in milliseconds.</param>
		/// <param name="cancellationToken">Token that can be used to cancel the operation.</param>
		/// <returns>Awaitable Task object.</returns>
		public static Task SendAllWithDisposeIfTimeoutPolicyAsync(this ISendChannel channel,
			ArraySegment<Byte> data, Int32 timeoutInMs, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			// If the wait ends in a TimeoutException the channel is disposed, so a send that is
			// still in flight is torn down rather than left writing later. Cancellation and other
			// faults leave the channel open.
			return channel.SendAllAsync(data, cancellationToken)
				.WaitAsync(TimeSpan.FromMilliseconds(timeoutInMs), cancellationToken)
				.SafeContinueWith(previous => disposeChannelIfTimeout(channel, previous));
		}

		/// <summary>
		/// Repeatedly sends provided data from the buffer through the <see cref="ISendChannel"/>
		/// interface until all the bytes are sent or when the job is canceled or timed out.
		/// </summary>
		/// <param name="channel">The reference to the <see cref="ISendChannel"/> interface.</param>
		/// <param name="data"><see cref="ArraySegment{T}"/> for the data to be sent.</param>
		/// <param name="timeout">Timeout for reaching the destination.</param>
		/// <param name="cancellationToken">Token that can be used to cancel the operation.</param>
		/// <returns>Awaitable Task object.</returns>
		public static Task SendAllWithDisposeIfTimeoutPolicyAsync(this ISendChannel channel,
			ArraySegment<Byte> data, TimeSpan timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			return channel.SendAllAsync(data, cancellationToken)
				.WaitAsync(timeout, cancellationToken)
				.SafeContinueWith(previous => disposeChannelIfTimeout(channel, previous));
		}

		public static Task SendAllWithDisposeIfTimeoutPolicyAsync(this ISendChannel channel, ArraySegment<Byte> data, TimeSpan timeout)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			// No token here; only a timeout leads to disposal.
			return channel.SendAllAsync((ArrayView<Byte>)data)
				.WaitAsync(timeout)
				.SafeContinueWith(previous => disposeChannelIfTimeout(channel, previous));
		}

		public static Task SendAllWithDisposeIfTimeoutPolicyAsync(this ISendChannel channel, ArraySegment<Byte> data, Int32 timeoutInMs)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			return channel.SendAllAsync((ArrayView<Byte>)data)
				.WaitAsync(TimeSpan.FromMilliseconds(timeoutInMs))
				.SafeContinueWith(previous => disposeChannelIfTimeout(channel, previous));
		}

		#endregion

		#region ReceiveAsync

		public static Task<Int32> ReceiveAsync(this IReceiveChannel channel, ArraySegment<Byte> data, Int32 timeoutInMs)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			return channel.ReceiveAsync(data).WaitAsync(TimeSpan.FromMilliseconds(timeoutInMs));
		}

		public static Task<Int32> ReceiveAsync(this IReceiveChannel channel, ArraySegment<Byte> data, TimeSpan timeout)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			return channel.ReceiveAsync(data).WaitAsync(timeout);
		}

		public static Task<Int32> ReceiveAsync(this IReceiveChannel channel, ArraySegment<Byte> data, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			return channel.ReceiveAsync(data).WaitAsync(cancellationToken);
		}

		public static Task<Int32> ReceiveAsync(this IReceiveChannel channel, ArraySegment<Byte> data, Int32 timeoutInMs, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			return channel.ReceiveAsync(data).WaitAsync(TimeSpan.FromMilliseconds(timeoutInMs), cancellationToken);
		}

		public static Task<Int32> ReceiveAsync(this IReceiveChannel channel, ArraySegment<Byte> data, TimeSpan timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			return channel.ReceiveAsync(data).WaitAsync(timeout, cancellationToken);
		}

		#endregion

		#region SendAsync

		public static Task<Int32> SendAsync(this ISendChannel channel, ArraySegment<Byte> data, Int32 timeoutInMs)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			return channel.SendAsync(data).WaitAsync(TimeSpan.FromMilliseconds(timeoutInMs));
		}

		public static Task<Int32> SendAsync(this ISendChannel channel, ArraySegment<Byte> data, TimeSpan timeout)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			return channel.SendAsync(data).WaitAsync(timeout);
		}

		public static Task<Int32> SendAsync(this ISendChannel channel, ArraySegment<Byte> data, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			return channel.SendAsync(data).WaitAsync(cancellationToken);
		}

		public static Task<Int32> SendAsync(this ISendChannel channel, ArraySegment<Byte> data, TimeSpan timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			return channel.SendAsync(data).WaitAsync(timeout, cancellationToken);
		}

		public static Task<Int32> SendAsync(this ISendChannel channel, ArraySegment<Byte> data, Int32 timeoutInMs, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			return channel.SendAsync(data).WaitAsync(TimeSpan.FromMilliseconds(timeoutInMs), cancellationToken);
		}

		#endregion

		#region ReceiveWithDisposeIfTimeoutPolicyAsync

		/// <summary>
		/// Receives data from the <see cref="IReceiveChannel"/> interface asynchronously to the buffer <paramref name="data"/>
		/// until any bytes are received or when the job is canceled or timed out.
		/// </summary>
		/// <param name="channel">The reference to the <see cref="IReceiveChannel"/> interface.</param>
		/// <param name="data">Provided data buffer.</param>
		/// <param name="timeoutInMs">Timeout for reaching the destination in milliseconds.</param>
		/// <param name="cancellationToken">Token that can be used to cancel the operation.</param>
		/// <returns>Awaitable <see cref="Task{Int32}"/> object with the number of total bytes received.</returns>
		public static Task<Int32> ReceiveWithDisposeIfTimeoutPolicyAsync(this IReceiveChannel channel, ArraySegment<Byte> data, Int32 timeoutInMs, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			// On timeout the channel is disposed and the returned task still faults with the
			// timeout, because the continuation rethrows the first exception of the wait.
			return channel.ReceiveAsync(data)
				.WaitAsync(TimeSpan.FromMilliseconds(timeoutInMs), cancellationToken)
				.SafeContinueWith(previous => disposeChannelIfTimeout(channel, previous));
		}

		/// <summary>
		/// Receives data from the <see cref="IReceiveChannel"/> interface asynchronously to the buffer <paramref name="data"/>
		/// until some bytes are received or when the job is canceled or timed out.
		/// </summary>
		/// <param name="channel">The reference to the <see cref="IReceiveChannel"/> interface.</param>
		/// <param name="data">Provided data buffer.</param>
		/// <param name="timeout">Timeout for reaching the destination.</param>
		/// <param name="cancellationToken">Token that can be used to cancel the operation.</param>
		/// <returns>Awaitable Task object with the number of total bytes received.</returns>
		public static Task<Int32> ReceiveWithDisposeIfTimeoutPolicyAsync(this IReceiveChannel channel, ArraySegment<Byte> data, TimeSpan timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			return channel.ReceiveAsync(data)
				.WaitAsync(timeout, cancellationToken)
				.SafeContinueWith(previous => disposeChannelIfTimeout(channel, previous));
		}

		/// <summary>
		/// Receives data from the <see cref="IReceiveChannel"/> interface asynchronously to the buffer <paramref name="data"/>
		/// until some bytes are received or when the job is canceled or timed out.
		/// </summary>
		/// <param name="channel">The reference to the <see cref="IReceiveChannel"/> interface.</param>
		/// <param name="data">Provided data buffer.</param>
		/// <param name="timeout">Timeout for reaching the destination.</param>
		public static Task<Int32> ReceiveWithDisposeIfTimeoutPolicyAsync(this IReceiveChannel channel, ArraySegment<Byte> data, TimeSpan timeout)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			return channel.ReceiveAsync(data).WaitAsync(timeout)
				.SafeContinueWith(previous => disposeChannelIfTimeout(channel, previous));
		}

		/// <summary>
		/// Receives data from the <see cref="IReceiveChannel"/> interface asynchronously to the buffer <paramref name="data"/>
		/// until some bytes are received or when the job is canceled or timed out.
		/// </summary>
		/// <param name="channel">The reference to the <see cref="IReceiveChannel"/> interface.</param>
		/// <param name="data">Provided data buffer.</param>
		/// <param name="timeoutInMs">Timeout for reaching the destination in milliseconds.</param>
		/// <returns>Awaitable <see cref="Task{Int32}"/> object with the number of total bytes received.</returns>
		public static Task<Int32> ReceiveWithDisposeIfTimeoutPolicyAsync(this IReceiveChannel channel, ArraySegment<Byte> data, Int32 timeoutInMs)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			return channel.ReceiveAsync(data).WaitAsync(TimeSpan.FromMilliseconds(timeoutInMs))
				.SafeContinueWith(previous => disposeChannelIfTimeout(channel, previous));
		}

		#endregion

		#region SendWithDisposeIfTimeoutPolicyAsync

		/// <summary>
		/// Sends the provided data from the buffer through the <see cref="ISendChannel"/> interface asynchronously
		/// until any bytes are sent or when the job is canceled or timed out.
		/// </summary>
		/// <param name="channel">The reference to the <see cref="ISendChannel"/> interface.</param>
		/// <param name="data">Provided data buffer.</param>
		/// <param name="timeoutInMs">Timeout for sending in milliseconds.</param>
		/// <param name="cancellationToken">Token that can be used to cancel the operation.</param>
		/// <returns>Awaitable <see cref="Task{Int32}"/> object with the number of total bytes sent.</returns>
		public static Task<Int32> SendWithDisposeIfTimeoutPolicyAsync(this ISendChannel channel, ArraySegment<Byte> data, Int32 timeoutInMs, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			return channel.SendAsync(data)
				.WaitAsync(TimeSpan.FromMilliseconds(timeoutInMs), cancellationToken)
				.SafeContinueWith(previous => disposeChannelIfTimeout(channel, previous));
		}

		/// <summary>
		/// Sends the provided data from the buffer through the <see cref="ISendChannel"/> interface asynchronously
		/// until any bytes are sent or when the job is canceled or timed out.
		/// </summary>
		/// <param name="channel">The reference to the <see cref="ISendChannel"/> interface.</param>
		/// <param name="data">Provided data buffer.</param>
		/// <param name="timeout">Timeout for sending.</param>
		/// <param name="cancellationToken">Token that can be used to cancel the operation.</param>
		/// <returns>Awaitable Task object with the number of total bytes sent.</returns>
		public static Task<Int32> SendWithDisposeIfTimeoutPolicyAsync(this ISendChannel channel, ArraySegment<Byte> data, TimeSpan timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			return channel.SendAsync(data)
				.WaitAsync(timeout, cancellationToken)
				.SafeContinueWith(previous => disposeChannelIfTimeout(channel, previous));
		}

		/// <summary>
		/// Sends the provided data from the buffer through the <see cref="ISendChannel"/> interface asynchronously
		/// until any bytes are sent or when the job is canceled or timed out.
		/// </summary>
		/// <param name="channel">The reference to the <see cref="ISendChannel"/> interface.</param>
		/// <param name="data">Provided data buffer.</param>
		/// <param name="timeout">Timeout for sending.</param>
		public static Task<Int32> SendWithDisposeIfTimeoutPolicyAsync(this ISendChannel channel, ArraySegment<Byte> data, TimeSpan timeout)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			return channel.SendAsync(data).WaitAsync(timeout)
				.SafeContinueWith(previous => disposeChannelIfTimeout(channel, previous));
		}

		/// <summary>
		/// Sends the provided data from the buffer through the <see cref="ISendChannel"/> interface asynchronously
		/// until any bytes are sent or when the job is canceled or timed out.
		/// </summary>
		/// <param name="channel">The reference to the <see cref="ISendChannel"/> interface.</param>
		/// <param name="data">Provided data buffer.</param>
		/// <param name="timeoutInMs">Timeout for sending in milliseconds.</param>
		public static Task<Int32> SendWithDisposeIfTimeoutPolicyAsync(this ISendChannel channel, ArraySegment<Byte> data, Int32 timeoutInMs)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");

			return channel.SendAsync(data).WaitAsync(TimeSpan.FromMilliseconds(timeoutInMs))
				.SafeContinueWith(previous => disposeChannelIfTimeout(channel, previous));
		}

		#endregion

		#region Private helper methods

		/// <summary>
		/// Disposes on timeout first and then surfaces the outcome of the wait: its first exception
		/// is rethrown, or the byte count is returned on success.
		/// </summary>
		private static Int32 disposeChannelIfTimeout(IDisposable channel, Task<Int32> previous)
		{
			// Disposal has to come before the rethrow, because the rethrow leaves this method.
			if (taskTimedOut(previous))
				channel.Dispose();

			previous.WaitAndRethrowFirstException();
			return previous.Result;
		}

		/// <summary>
		/// The non-generic form disposes on timeout and then rethrows the first exception of the
		/// wait, so a timed-out or failed send does not complete as if it had succeeded.
		/// </summary>
		private static void disposeChannelIfTimeout(IDisposable channel, Task previous)
		{
			if (taskTimedOut(previous))
				channel.Dispose();

			previous.WaitAndRethrowFirstException();
		}

		/// <summary>
		/// A timeout counts only when the first inner exception is a TimeoutException. A cancelled
		/// task is not faulted, so it is never treated as a timeout.
		/// </summary>
		private static Boolean taskTimedOut(Task previous)
		{
			return previous.IsFaulted && previous.Exception != null && previous.Exception.InnerExceptions != null &&
				previous.Exception.InnerExceptions.Count > 0 && previous.Exception.InnerExceptions[0] is TimeoutException;
		}

		#endregion
	}

	#endregion
}
