/*
 * Extension methods that turn single send and receive calls on channels into whole-buffer
 * operations or bounded ones. ReceiveFullyAsync and SendAllCoreAsync loop until every byte of the
 * segment is moved. The SendAllAsync, ReceiveAsync and SendAsync overloads wrap a channel call in
 * AsyncTimeout with a cancellation token, a timeout, or both. The OrAbort variants also attach a
 * continuation that disposes the channel when the wrapped task faulted with a TimeoutException,
 * and then surface the task's outcome.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Net
{
	internal static class ChannelExtensions
	{
		/// <summary>
		/// Each pass writes into the unfilled tail: with Count 10 and 4 bytes still remaining, the
		/// receive goes to the slice starting at offset 6. The loop ends only once the whole buffer
		/// is filled, or throws if the stream ends first.
		/// </summary>
		public static async Task ReceiveFullyAsync(this IInputChannel channel, BufferSegment<byte> buffer)
		{
			// With a zero-length buffer the loop never runs and the method completes at once
			// without calling the channel.
			int remaining = buffer.Count;
			while (remaining > 0)
			{
				int received = await channel.ReceiveAsync((ArraySegment<byte>)buffer.Slice(buffer.Count - remaining)).ConfigureAwait(false);
				// A zero or negative count is treated as end of stream, so a short stream fails
				// here instead of leaving part of the buffer unfilled.
				if (received <= 0)
					throw new EndOfStreamException();
				remaining -= received;
			}
		}

		/// <summary>
		/// There is no null check and no cancellation wrapper here, and the loop gets
		/// CancellationToken.None, so nothing can stop it between chunks.
		/// </summary>
		public static Task SendAllAsync(this IOutputChannel channel, BufferSegment<byte> data)
		{
			return SendAllCoreAsync(channel, data, CancellationToken.None);
		}

		public static Task SendAllAsync(this IOutputChannel channel, BufferSegment<byte> data, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			// The token is checked twice: SendAllCoreAsync checks it between chunks, and
			// WithCancellation is also given the task and the token.
			return AsyncTimeout.WithCancellation(SendAllCoreAsync(channel, data, cancellationToken), cancellationToken);
		}

		public static Task SendAllAsync(this IOutputChannel channel, BufferSegment<byte> data, int timeout)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			// This calls the token-less overload, so the timeout applies only through the
			// AsyncTimeout wrapper and the send loop itself runs with CancellationToken.None.
			return AsyncTimeout.WithTimeout(SendAllAsync(channel, data), TimeSpan.FromMilliseconds(timeout));
		}

		public static Task SendAllAsync(this IOutputChannel channel, BufferSegment<byte> data, TimeSpan timeout)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			return AsyncTimeout.WithTimeout(SendAllAsync(channel, data), timeout);
		}

		public static Task SendAllAsync(this IOutputChannel channel, ArraySegment<byte> data, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			// A default ArraySegment has a null Array, so it is rejected here before the cast to
			// BufferSegment.
			if (data.Array == null)
				throw new ArgumentException("Array cannot be null.", "data");
			return AsyncTimeout.WithCancellation(SendAllCoreAsync(channel, (BufferSegment<byte>)data, cancellationToken), cancellationToken);
		}

		public static Task SendAllAsync(this IOutputChannel channel, BufferSegment<byte> data, TimeSpan timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			// The same token goes both to the send loop and to the timeout wrapper.
			return AsyncTimeout.WithTimeout(SendAllCoreAsync(channel, data, cancellationToken), timeout, cancellationToken);
		}

		public static Task SendAllAsync(this IOutputChannel channel, BufferSegment<byte> data, int timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			return AsyncTimeout.WithTimeout(SendAllCoreAsync(channel, data, cancellationToken), TimeSpan.FromMilliseconds(timeout), cancellationToken);
		}

		public static Task SendAllOrAbortAsync(this IOutputChannel channel, ArraySegment<byte> data, int timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			// After WithTimeout finishes, AbortOnTimeout runs as a continuation, so the caller's
			// task completes only after any disposal is done. Overloads without a token cast the
			// segment to BufferSegment instead of using the ArraySegment overload and its
			// null-array check.
			return TaskHelper.ContinueWith(AsyncTimeout.WithTimeout(SendAllAsync(channel, data, cancellationToken), TimeSpan.FromMilliseconds(timeout), cancellationToken), t => AbortOnTimeout(channel, t));
		}

		public static Task SendAllOrAbortAsync(this IOutputChannel channel, ArraySegment<byte> data, TimeSpan timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			return TaskHelper.ContinueWith(AsyncTimeout.WithTimeout(SendAllAsync(channel, data, cancellationToken), timeout, cancellationToken), t => AbortOnTimeout(channel, t));
		}

		public static Task SendAllOrAbortAsync(this IOutputChannel channel, ArraySegment<byte> data, TimeSpan timeout)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			return TaskHelper.ContinueWith(AsyncTimeout.WithTimeout(SendAllAsync(channel, (BufferSegment<byte>)data), timeout), t => AbortOnTimeout(channel, t));
		}

		public static Task SendAllOrAbortAsync(this IOutputChannel channel, ArraySegment<byte> data, int timeout)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			return TaskHelper.ContinueWith(AsyncTimeout.WithTimeout(SendAllAsync(channel, (BufferSegment<byte>)data), TimeSpan.FromMilliseconds(timeout)), t => AbortOnTimeout(channel, t));
		}

		public static Task<int> ReceiveAsync(this IInputChannel channel, ArraySegment<byte> buffer, int timeout)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			// The channel's ReceiveAsync runs once, and its count is returned as is. Unlike
			// ReceiveFullyAsync, this may return fewer bytes than the buffer holds.
			return AsyncTimeout.WithTimeout<int>(channel.ReceiveAsync(buffer), TimeSpan.FromMilliseconds(timeout));
		}

		public static Task<int> ReceiveAsync(this IInputChannel channel, ArraySegment<byte> buffer, TimeSpan timeout)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			return AsyncTimeout.WithTimeout<int>(channel.ReceiveAsync(buffer), timeout);
		}

		public static Task<int> ReceiveAsync(this IInputChannel channel, ArraySegment<byte> buffer, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			return AsyncTimeout.WithCancellation<int>(channel.ReceiveAsync(buffer), cancellationToken);
		}

		public static Task<int> ReceiveAsync(this IInputChannel channel, ArraySegment<byte> buffer, int timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			return AsyncTimeout.WithTimeout<int>(channel.ReceiveAsync(buffer), TimeSpan.FromMilliseconds(timeout), cancellationToken);
		}

		public static Task<int> ReceiveAsync(this IInputChannel channel, ArraySegment<byte> buffer, TimeSpan timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			return AsyncTimeout.WithTimeout<int>(channel.ReceiveAsync(buffer), timeout, cancellationToken);
		}

		public static Task<int> SendAsync(this IOutputChannel channel, ArraySegment<byte> data, int timeout)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			// The count returned is what one channel SendAsync call reports, which can be fewer
			// than data.Count. Use SendAllAsync when every byte must go out.
			return AsyncTimeout.WithTimeout<int>(channel.SendAsync(data), TimeSpan.FromMilliseconds(timeout));
		}

		public static Task<int> SendAsync(this IOutputChannel channel, ArraySegment<byte> data, TimeSpan timeout)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			return AsyncTimeout.WithTimeout<int>(channel.SendAsync(data), timeout);
		}

		public static Task<int> SendAsync(this IOutputChannel channel, ArraySegment<byte> data, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			return AsyncTimeout.WithCancellation<int>(channel.SendAsync(data), cancellationToken);
		}

		public static Task<int> SendAsync(this IOutputChannel channel, ArraySegment<byte> data, TimeSpan timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			return AsyncTimeout.WithTimeout<int>(channel.SendAsync(data), timeout, cancellationToken);
		}

		public static Task<int> SendAsync(this IOutputChannel channel, ArraySegment<byte> data, int timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			return AsyncTimeout.WithTimeout<int>(channel.SendAsync(data), TimeSpan.FromMilliseconds(timeout), cancellationToken);
		}

		public static Task<int> ReceiveOrAbortAsync(this IInputChannel channel, ArraySegment<byte> buffer, int timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			// GetResultOrAbort runs as a continuation, and its return value becomes the result of
			// the returned task.
			return TaskHelper.ContinueWith<int, int>(AsyncTimeout.WithTimeout<int>(channel.ReceiveAsync(buffer), TimeSpan.FromMilliseconds(timeout), cancellationToken), t => GetResultOrAbort(channel, t));
		}

		public static Task<int> ReceiveOrAbortAsync(this IInputChannel channel, ArraySegment<byte> buffer, TimeSpan timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			return TaskHelper.ContinueWith<int, int>(AsyncTimeout.WithTimeout<int>(channel.ReceiveAsync(buffer), timeout, cancellationToken), t => GetResultOrAbort(channel, t));
		}

		public static Task<int> ReceiveOrAbortAsync(this IInputChannel channel, ArraySegment<byte> buffer, int timeout)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			return TaskHelper.ContinueWith<int, int>(AsyncTimeout.WithTimeout<int>(channel.ReceiveAsync(buffer), TimeSpan.FromMilliseconds(timeout)), t => GetResultOrAbort(channel, t));
		}

		public static Task<int> ReceiveOrAbortAsync(this IInputChannel channel, ArraySegment<byte> buffer, TimeSpan timeout)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			return TaskHelper.ContinueWith<int, int>(AsyncTimeout.WithTimeout<int>(channel.ReceiveAsync(buffer), timeout), t => GetResultOrAbort(channel, t));
		}

		public static Task<int> SendOrAbortAsync(this IOutputChannel channel, ArraySegment<byte> data, int timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			return TaskHelper.ContinueWith<int, int>(AsyncTimeout.WithTimeout<int>(channel.SendAsync(data), TimeSpan.FromMilliseconds(timeout), cancellationToken), t => GetResultOrAbort(channel, t));
		}

		public static Task<int> SendOrAbortAsync(this IOutputChannel channel, ArraySegment<byte> data, TimeSpan timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			return TaskHelper.ContinueWith<int, int>(AsyncTimeout.WithTimeout<int>(channel.SendAsync(data), timeout, cancellationToken), t => GetResultOrAbort(channel, t));
		}

		public static Task<int> SendOrAbortAsync(this IOutputChannel channel, ArraySegment<byte> data, TimeSpan timeout)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			return TaskHelper.ContinueWith<int, int>(AsyncTimeout.WithTimeout<int>(channel.SendAsync(data), timeout), t => GetResultOrAbort(channel, t));
		}

		public static Task<int> SendOrAbortAsync(this IOutputChannel channel, ArraySegment<byte> data, int timeout)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			return TaskHelper.ContinueWith<int, int>(AsyncTimeout.WithTimeout<int>(channel.SendAsync(data), TimeSpan.FromMilliseconds(timeout)), t => GetResultOrAbort(channel, t));
		}

		/// <summary>
		/// The channel is disposed before the wait, so when a timed-out task's fault reaches the
		/// caller the channel is already torn down. Otherwise, task.Result gives the count from the
		/// completed call.
		/// </summary>
		private static int GetResultOrAbort(IDisposable channel, Task<int> task)
		{
			if (IsTimedOut(task))
				channel.Dispose();
			TaskHelper.Wait(task);
			return task.Result;
		}

		/// <summary>
		/// This is the result-less twin of GetResultOrAbort and is used by the SendAllOrAbortAsync
		/// overloads.
		/// </summary>
		private static void AbortOnTimeout(IDisposable channel, Task task)
		{
			if (IsTimedOut(task))
				channel.Dispose();
			TaskHelper.Wait(task);
		}

		private static bool IsTimedOut(Task task)
		{
			// Only the first inner exception is checked, so a TimeoutException later in the list
			// does not count. A canceled task is not faulted, so cancellation never leads to
			// disposal.
			return task.IsFaulted
				&& task.Exception != null
				&& task.Exception.InnerExceptions != null
				&& task.Exception.InnerExceptions.Count > 0
				&& task.Exception.InnerExceptions[0] is TimeoutException;
		}

		/// <summary>
		/// data is a local copy that shrinks each pass. With 10 bytes, a send of 6 slices it to the
		/// last 4, and the next pass sends from there.
		/// </summary>
		private static async Task SendAllCoreAsync(IOutputChannel channel, BufferSegment<byte> data, CancellationToken cancellationToken)
		{
			while (!data.IsEmpty)
			{
				// The token is checked only between sends, so a send already in progress is not
				// interrupted here.
				cancellationToken.ThrowIfCancellationRequested();
				int sent = await channel.SendAsync((ArraySegment<byte>)data).ConfigureAwait(false);
				data = data.Slice(sent);
			}
		}
	}
}
