/*
 * Extension methods that add whole-buffer loops, timeouts, cancellation and dispose-on-timeout to
 * the single-call ReceiveAsync and SendAsync of send and receive channels. ReceiveAllAsync and
 * SendAllCoreAsync repeat partial transfers until the whole Memory region is covered. They pass
 * each remaining slice through ToArraySegment, so every buffer given to them must be array-backed.
 * The other overloads differ only in which TaskTimeouts wrapper they apply, and int timeouts are
 * milliseconds turned into a TimeSpan. The DisposeOnTimeout variants add a continuation that
 * disposes the channel when the wrapped task faulted with a TimeoutException, then surfaces the
 * task's outcome.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Rebex.Net
{
	static class ChannelMethods
	{
		/// <summary>
		/// Fills the whole buffer by repeated receives. An empty buffer completes at once without
		/// calling the channel.
		/// </summary>
		public static async Task ReceiveAllAsync(this IReceiveChannel channel, Memory<byte> buffer)
		{
			// remaining counts the unfilled bytes at the end of the buffer, so buffer.Length -
			// remaining is the position to fill next.
			int remaining = buffer.Length;

			while (remaining > 0)
			{
				// Each receive targets only the unfilled tail. With a 10-byte buffer and a first
				// receive of 4 bytes, the next call gets the slice that starts at offset 4 and
				// holds 6 bytes.
				int received = await channel.ReceiveAsync(ToArraySegment(buffer.Slice(buffer.Length - remaining))).ConfigureAwait(
					false);

				// A zero-byte receive means the peer closed the stream. Without this check the
				// loop would spin forever on a stream shorter than the buffer.
				if (received == 0)
					throw new EndOfStreamException(
						"The connection was closed before the buffer was filled.");

				remaining -= received;
			}
		}

		/// <summary>
		/// Has no cancellation and no timeout, so the core loop runs with CancellationToken.None.
		/// </summary>
		public static Task SendAllAsync(this ISendChannel channel, Memory<byte> data)
		{
			return SendAllCoreAsync(channel, data, CancellationToken.None);
		}

		public static Task SendAllAsync(this ISendChannel channel, Memory<byte> data, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			// The token is checked by the core loop before each send and is also given to
			// TaskTimeouts.WithCancellation around the whole operation.
			return TaskTimeouts.WithCancellation(SendAllCoreAsync(channel, data, cancellationToken), cancellationToken);
		}

		public static Task SendAllAsync(this ISendChannel channel, Memory<byte> data, int timeout)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			// The timeout bounds the whole send loop, not each single send. For example, 2000
			// gives 2 seconds to transfer all of data.
			return TaskTimeouts.WithTimeout(SendAllAsync(channel, data), TimeSpan.FromMilliseconds(timeout));
		}

		public static Task SendAllAsync(this ISendChannel channel, Memory<byte> data, TimeSpan timeout)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			return TaskTimeouts.WithTimeout(SendAllAsync(channel, data), timeout);
		}

		public static Task SendAllAsync(this ISendChannel channel, ArraySegment<byte> data, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));
			// A default ArraySegment has a null Array, so it is rejected here before the
			// conversion to Memory.
			if (data.Array == null)
				throw new ArgumentException("Array cannot be null.", nameof(data));

			return TaskTimeouts.WithCancellation(SendAllCoreAsync(channel, (Memory<byte>)data, cancellationToken), cancellationToken);
		}

		public static Task SendAllAsync(this ISendChannel channel, Memory<byte> data, TimeSpan timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			return TaskTimeouts.WithTimeout(SendAllCoreAsync(channel, data, cancellationToken), timeout, cancellationToken);
		}

		public static Task SendAllAsync(this ISendChannel channel, Memory<byte> data, int timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			return TaskTimeouts.WithTimeout(SendAllCoreAsync(channel, data, cancellationToken), TimeSpan.FromMilliseconds(timeout), cancellationToken);
		}

		/// <summary>
		/// Routes through the ArraySegment-and-token overload, so a segment with a null Array is
		/// rejected there. A timeout during the send loop leads to the channel being disposed.
		/// </summary>
		public static Task SendAllDisposeOnTimeoutAsync(this ISendChannel channel, ArraySegment<byte> data, int timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			return AsyncHelper.ContinueWith(
				TaskTimeouts.WithTimeout(SendAllAsync(channel, data, cancellationToken), TimeSpan.FromMilliseconds(timeout), cancellationToken),
				task => AsyncSendHelper(channel, task));
		}

		public static Task SendAllDisposeOnTimeoutAsync(this ISendChannel channel, ArraySegment<byte> data, TimeSpan timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			return AsyncHelper.ContinueWith(
				TaskTimeouts.WithTimeout(SendAllAsync(channel, data, cancellationToken), timeout, cancellationToken),
				task => AsyncSendHelper(channel, task));
		}

		public static Task SendAllDisposeOnTimeoutAsync(this ISendChannel channel, ArraySegment<byte> data, TimeSpan timeout)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			// Without a token, the segment is cast to Memory and sent through the overload that
			// has neither timeout nor token, and the timeout is applied around it here.
			return AsyncHelper.ContinueWith(
				TaskTimeouts.WithTimeout(SendAllAsync(channel, (Memory<byte>)data), timeout),
				task => AsyncSendHelper(channel, task));
		}

		public static Task SendAllDisposeOnTimeoutAsync(this ISendChannel channel, ArraySegment<byte> data, int timeout)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			return AsyncHelper.ContinueWith(
				TaskTimeouts.WithTimeout(SendAllAsync(channel, (Memory<byte>)data), TimeSpan.FromMilliseconds(timeout)),
				task => AsyncSendHelper(channel, task));
		}

		/// <summary>
		/// Makes a single receive that may return fewer bytes than buffer.Count. The timeout bounds
		/// only this one call.
		/// </summary>
		public static Task<int> ReceiveAsync(this IReceiveChannel channel, ArraySegment<byte> buffer, int timeout)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			return TaskTimeouts.WithTimeout<int>(channel.ReceiveAsync(buffer), TimeSpan.FromMilliseconds(timeout));
		}

		public static Task<int> ReceiveAsync(this IReceiveChannel channel, ArraySegment<byte> buffer, TimeSpan timeout)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			return TaskTimeouts.WithTimeout<int>(channel.ReceiveAsync(buffer), timeout);
		}

		public static Task<int> ReceiveAsync(this IReceiveChannel channel, ArraySegment<byte> buffer, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			// The cancellation wrapper covers one receive call. Looping until the buffer is full
			// is left to the caller or to ReceiveAllAsync.
			return TaskTimeouts.WithCancellation<int>(channel.ReceiveAsync(buffer), cancellationToken);
		}

		public static Task<int> ReceiveAsync(this IReceiveChannel channel, ArraySegment<byte> buffer, int timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			return TaskTimeouts.WithTimeout<int>(channel.ReceiveAsync(buffer), TimeSpan.FromMilliseconds(timeout), cancellationToken);
		}

		public static Task<int> ReceiveAsync(this IReceiveChannel channel, ArraySegment<byte> buffer, TimeSpan timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			return TaskTimeouts.WithTimeout<int>(channel.ReceiveAsync(buffer), timeout, cancellationToken);
		}

		/// <summary>
		/// Makes a single send whose result can be less than data.Count. Callers that need every
		/// byte sent use SendAllAsync instead.
		/// </summary>
		public static Task<int> SendAsync(this ISendChannel channel, ArraySegment<byte> data, int timeout)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			return TaskTimeouts.WithTimeout<int>(channel.SendAsync(data), TimeSpan.FromMilliseconds(timeout));
		}

		public static Task<int> SendAsync(this ISendChannel channel, ArraySegment<byte> data, TimeSpan timeout)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			return TaskTimeouts.WithTimeout<int>(channel.SendAsync(data), timeout);
		}

		public static Task<int> SendAsync(this ISendChannel channel, ArraySegment<byte> data, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			return TaskTimeouts.WithCancellation<int>(channel.SendAsync(data), cancellationToken);
		}

		public static Task<int> SendAsync(this ISendChannel channel, ArraySegment<byte> data, TimeSpan timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			return TaskTimeouts.WithTimeout<int>(channel.SendAsync(data), timeout, cancellationToken);
		}

		public static Task<int> SendAsync(this ISendChannel channel, ArraySegment<byte> data, int timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			return TaskTimeouts.WithTimeout<int>(channel.SendAsync(data), TimeSpan.FromMilliseconds(timeout), cancellationToken);
		}

		/// <summary>
		/// A receive that completes in time passes its byte count through the continuation
		/// unchanged. A timed-out one disposes the channel first.
		/// </summary>
		public static Task<int> ReceiveDisposeOnTimeoutAsync(this IReceiveChannel channel, ArraySegment<byte> buffer, int timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			return AsyncHelper.ContinueWith<int, int>(
				TaskTimeouts.WithTimeout<int>(channel.ReceiveAsync(buffer), TimeSpan.FromMilliseconds(timeout), cancellationToken),
				task => AsyncReceiveHelper(channel, task));
		}

		public static Task<int> ReceiveDisposeOnTimeoutAsync(this IReceiveChannel channel, ArraySegment<byte> buffer, TimeSpan timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			return AsyncHelper.ContinueWith<int, int>(
				TaskTimeouts.WithTimeout<int>(channel.ReceiveAsync(buffer), timeout, cancellationToken),
				task => AsyncReceiveHelper(channel, task));
		}

		public static Task<int> ReceiveDisposeOnTimeoutAsync(this IReceiveChannel channel, ArraySegment<byte> buffer, int timeout)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			return AsyncHelper.ContinueWith<int, int>(
				TaskTimeouts.WithTimeout<int>(channel.ReceiveAsync(buffer), TimeSpan.FromMilliseconds(timeout)),
				task => AsyncReceiveHelper(channel, task));
		}

		public static Task<int> ReceiveDisposeOnTimeoutAsync(this IReceiveChannel channel, ArraySegment<byte> buffer, TimeSpan timeout)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			return AsyncHelper.ContinueWith<int, int>(
				TaskTimeouts.WithTimeout<int>(channel.ReceiveAsync(buffer), timeout),
				task => AsyncReceiveHelper(channel, task));
		}

		public static Task<int> SendDisposeOnTimeoutAsync(this ISendChannel channel, ArraySegment<byte> data, int timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			// The send result is also a Task<int>, so the int-typed receive helper serves the send
			// path too. It needs the channel only as an IDisposable.
			return AsyncHelper.ContinueWith<int, int>(
				TaskTimeouts.WithTimeout<int>(channel.SendAsync(data), TimeSpan.FromMilliseconds(timeout), cancellationToken),
				task => AsyncReceiveHelper(channel, task));
		}

		public static Task<int> SendDisposeOnTimeoutAsync(this ISendChannel channel, ArraySegment<byte> data, TimeSpan timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			return AsyncHelper.ContinueWith<int, int>(
				TaskTimeouts.WithTimeout<int>(channel.SendAsync(data), timeout, cancellationToken),
				task => AsyncReceiveHelper(channel, task));
		}

		public static Task<int> SendDisposeOnTimeoutAsync(this ISendChannel channel, ArraySegment<byte> data, TimeSpan timeout)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			return AsyncHelper.ContinueWith<int, int>(
				TaskTimeouts.WithTimeout<int>(channel.SendAsync(data), timeout),
				task => AsyncReceiveHelper(channel, task));
		}

		public static Task<int> SendDisposeOnTimeoutAsync(this ISendChannel channel, ArraySegment<byte> data, int timeout)
		{
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			return AsyncHelper.ContinueWith<int, int>(
				TaskTimeouts.WithTimeout<int>(channel.SendAsync(data), TimeSpan.FromMilliseconds(timeout)),
				task => AsyncReceiveHelper(channel, task));
		}

		#region Disposal helper methods

		/// <summary>
		/// Runs on the completed timeout-wrapped task. task.Result is read only after Wait, so on
		/// success it returns the number of bytes transferred.
		/// </summary>
		static int AsyncReceiveHelper(IDisposable channel, Task<int> task)
		{
			if (IsTimeoutAndNotRead(task))
			{
				channel.Dispose();
			}

			AsyncHelper.Wait(task);

			return task.Result;
		}

		/// <summary>
		/// Like the receive helper, the channel is disposed before waiting, and Wait then rethrows
		/// the fault.
		/// </summary>
		static void AsyncSendHelper(IDisposable channel, Task task)
		{
			if (IsTimeoutAndNotRead(task))
			{
				channel.Dispose();
			}

			AsyncHelper.Wait(task);
		}

		/// <summary>
		/// Only the first inner exception is inspected. A canceled task is not faulted, so
		/// cancellation never causes disposal; neither does a TimeoutException that appears later
		/// in the list.
		/// </summary>
		static bool IsTimeoutAndNotRead(Task task)
		{
			return (
				task.IsFaulted && task.Exception != null &&
				task.Exception.InnerExceptions != null && task.Exception.InnerExceptions.Count > 0 &&
				task.Exception.InnerExceptions[0] is TimeoutException);
		}

		#endregion

		/// <summary>
		/// Sends until data is empty, and each send may be partial. For example, with 100 bytes and
		/// a first send that returns 60, Slice(60) leaves 40 bytes for the next call.
		/// </summary>
		static async Task SendAllCoreAsync(ISendChannel channel, Memory<byte> data, CancellationToken cancellationToken)
		{
			while (!data.IsEmpty)
			{
				// Cancellation is checked only between sends. The SendAsync call in progress
				// receives no token.
				cancellationToken.ThrowIfCancellationRequested();

				int sent = await channel.SendAsync(ToArraySegment(data)).ConfigureAwait(
					false);

				data = data.Slice(sent);
			}
		}

		/// <summary>
		/// Memory that has no backing array, such as memory from a custom MemoryManager, yields no
		/// segment and fails with ArgumentException. Array-backed slices keep their offset: slicing
		/// a 10-byte array at 4 gives offset 4 and count 6.
		/// </summary>
		static ArraySegment<byte> ToArraySegment(Memory<byte> memory)
		{
			if (!MemoryMarshal.TryGetArray((ReadOnlyMemory<byte>)memory,
					out ArraySegment<byte> segment))
				throw new ArgumentException("Memory must be backed by an array.", nameof(memory));

			return segment;
		}
	}
}
