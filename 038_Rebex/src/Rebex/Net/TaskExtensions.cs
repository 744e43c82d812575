/*
 * Adds timeout and cancellation to asynchronous writes on IStreamAsync and IBbStreamAsync streams.
 * The full-write methods call the stream's WriteAsync in a loop until the whole buffer is
 * consumed, while the WritePartAsync methods issue one write and return how many bytes it took.
 * Each variant wraps the write task in WaitAsync, so the returned task fails with TimeoutException
 * or ends canceled even while the underlying write is still pending. The ReleaseIfTimeout variants
 * chain a continuation that disposes the stream only when the wait timed out and then rethrow any
 * fault, so a stream abandoned by a timeout is not reused.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Net;

#nullable enable

/// <summary>
/// Extensions that add timeout and cancellation to asynchronous stream writes.
/// </summary>
internal static class TaskExtensions
{
	/// <summary>
	/// A canceled task is not faulted, so cancellation never counts as a timeout here and never
	/// causes disposal.
	/// </summary>
	private static bool IsTimeoutException(Task task)
	{
		var isFaulted = task.IsFaulted;

		// If the Task is faulted then its Exception will contain at least one exception.
		// We're only interested in the first one; this matches the behavior of the await
		// operator, which throws only the first exception out of a faulted Task's Exception.
		return isFaulted && task.Exception?.InnerExceptions is { Count: > 0 } && task.Exception.InnerExceptions[0] is TimeoutException;
	}

	/// <summary>
	/// The stream is disposed before the fault is rethrown, so whoever observes the
	/// TimeoutException already has a disposed stream. Faults of any other type are passed on
	/// without disposal.
	/// </summary>
	private static void ReleaseIfTimeout(IDisposable disposable, Task task)
	{
		if (IsTimeoutException(task))
			disposable.Dispose();

		TaskHelper.ThrowIfFaulted(task);
	}

	/// <summary>
	/// Generic twin of the method above, used by the WritePartOrDisposeAsync methods to pass on the
	/// byte count of a single write.
	/// </summary>
	private static int ReleaseIfTimeout(IDisposable disposable, Task<int> task)
	{
		bool isTimeout = IsTimeoutException(task);

		if (isTimeout)
			disposable.Dispose();

		TaskHelper.ThrowIfFaulted(task);

		// Reached only if ThrowIfFaulted returned. A canceled task would still throw here, because
		// reading Result on a canceled task throws.
		return task.Result;
	}

	/// <summary>
	/// Loops until every byte is written, since one WriteAsync may accept only part of the buffer.
	/// For example, with a 10-byte buffer, a first write returning 4 leaves remaining at 6 and the
	/// next slice starts at offset 4. A second write returning 6 brings it to 0. An empty buffer
	/// issues no write at all.
	/// </summary>
	public static async System.Threading.Tasks.Task GenWriteAsync(this IStreamAsync stream, BufferSegment<byte> buffer)
	{
		int remaining = buffer.Length;

		while (remaining > 0)
		{
			// The offset Length minus remaining is the count already written, so each write starts
			// at the first unsent byte.
			var split = await stream.WriteAsync((ArraySegment<byte>)buffer.Slice(buffer.Length - remaining)).ConfigureAwait(continueOnCapturedContext: false);
			remaining -= split;
		}
	}

	/// <summary>
	/// Shared loop for the IBbStreamAsync overloads. Instead of tracking an offset, it shrinks the
	/// segment by each write's return value until it is empty.
	/// </summary>
	private static async System.Threading.Tasks.Task WriteGenericAsync(IBbStreamAsync stream, BufferSegment<byte> buffer, CancellationToken cancellationToken)
	{
		var bytes = buffer;

		while (!bytes.IsEmpty)
		{
			// The token is checked only between writes, so a write already in progress is not
			// interrupted by this check. The WaitAsync applied by callers is what ends the
			// returned task early.
			cancellationToken.ThrowIfCancellationRequested();
			var split = await stream.WriteAsync((ArraySegment<byte>)bytes).ConfigureAwait(continueOnCapturedContext: false);
			bytes = bytes.Slice(split);
		}
	}

	public static System.Threading.Tasks.Task GenWriteAsync(this IBbStreamAsync stream, BufferSegment<byte> buffer)
	{
		// Uses CancellationToken.None, so nothing but a fault inside the stream ends this write
		// early.
		return WriteGenericAsync(stream, buffer, CancellationToken.None);
	}

	public static System.Threading.Tasks.Task GenWriteAsync(this IBbStreamAsync stream, BufferSegment<byte> buffer, CancellationToken cancellationToken)
	{
		if (stream == null)
			throw new ArgumentNullException(nameof(stream));

		// The token is passed both to the loop and to WaitAsync. The loop stops issuing further
		// writes, and WaitAsync cancels the returned task at once, even while a write is pending.
		return WriteGenericAsync(stream, buffer, cancellationToken).WaitAsync(cancellationToken);
	}

	public static System.Threading.Tasks.Task GenWriteAsync(this IBbStreamAsync stream, BufferSegment<byte> buffer, int timeoutMilliseconds)
	{
		if (stream == null)
			throw new ArgumentNullException(nameof(stream));

		// The timeout covers the whole multi-write loop, not each write separately. Timing out
		// does not dispose the stream, and the loop may keep writing in the background.
		return stream.GenWriteAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(timeoutMilliseconds));
	}

	public static System.Threading.Tasks.Task GenWriteAsync(this IBbStreamAsync stream, BufferSegment<byte> buffer, TimeSpan timeout)
	{
		if (stream == null)
			throw new ArgumentNullException(nameof(stream));

		return stream.GenWriteAsync(buffer).WaitAsync(timeout);
	}

	public static System.Threading.Tasks.Task WriteAsync(this IBbStreamAsync stream, ArraySegment<byte> buffer, CancellationToken cancellationToken)
	{
		IBbStreamAsync stream0 = stream;
		if (stream0 is null)
			throw new ArgumentNullException(nameof(stream));

		// Rejects a default ArraySegment, whose Array is null. A zero-length segment over a real
		// array passes the check and completes without writing.
		if (buffer.Array == null)
			throw new ArgumentException("Cannot write empty buffer.", nameof(buffer));

		return WriteGenericAsync(stream, (BufferSegment<byte>)buffer, cancellationToken).WaitAsync(cancellationToken);
	}

	/// <summary>
	/// Like the cancellation-only overload, but WaitAsync also bounds the total time. A timeout
	/// here leaves the stream undisposed.
	/// </summary>
	public static System.Threading.Tasks.Task WriteAsync(this IBbStreamAsync stream, BufferSegment<byte> buffer, TimeSpan timeout, CancellationToken cancellationToken)
	{
		if (stream == null)
			throw new ArgumentNullException(nameof(stream));

		return WriteGenericAsync(stream, buffer, cancellationToken).WaitAsync(timeout, cancellationToken);
	}

	public static System.Threading.Tasks.Task WriteAsync(this IBbStreamAsync stream, BufferSegment<byte> buffer, int timeoutMilliseconds, CancellationToken cancellationToken)
	{
		if (stream == null)
			throw new ArgumentNullException(nameof(stream));

		return WriteGenericAsync(stream, buffer, cancellationToken).WaitAsync(TimeSpan.FromMilliseconds(timeoutMilliseconds), cancellationToken);
	}

	public static System.Threading.Tasks.Task WriteAsync(this IBbStreamAsync stream, ArraySegment<byte> buffer, int timeoutMilliseconds, CancellationToken cancellationToken)
	{
		var stream0 = stream ?? throw new ArgumentNullException(nameof(stream));

		// The continuation runs whatever way the wait ends. It disposes stream0 only for a
		// TimeoutException, then rethrows any fault, so a cancellation surfaces without disposing
		// the stream.
		return TaskHelper.ContinueWith(stream0.WriteAsync(buffer, cancellationToken).WaitAsync(TimeSpan.FromMilliseconds(timeoutMilliseconds), cancellationToken), task => ReleaseIfTimeout(stream0, task));
	}

	public static System.Threading.Tasks.Task WriteAsync(this IBbStreamAsync stream, ArraySegment<byte> buffer, TimeSpan timeout, CancellationToken cancellationToken)
	{
		var stream0 = stream ?? throw new ArgumentNullException(nameof(stream));

		return TaskHelper.ContinueWith(stream0.WriteAsync(buffer, cancellationToken).WaitAsync(timeout, cancellationToken), task => ReleaseIfTimeout(stream0, task));
	}

	/// <summary>
	/// Writes the full buffer through GenWriteAsync with no token, so the timeout is the only way
	/// the returned task can end early. On timeout the stream is disposed.
	/// </summary>
	public static System.Threading.Tasks.Task WriteAsync(this IBbStreamAsync stream, ArraySegment<byte> buffer, TimeSpan timeout)
	{
		var stream0 = stream ?? throw new ArgumentNullException(nameof(stream));

		return TaskHelper.ContinueWith(stream0.GenWriteAsync((BufferSegment<byte>)buffer).WaitAsync(timeout), task => ReleaseIfTimeout(stream0, task));
	}

	public static System.Threading.Tasks.Task WriteAsync(this IBbStreamAsync stream, ArraySegment<byte> buffer, int timeoutMilliseconds)
	{
		var stream0 = stream ?? throw new ArgumentNullException(nameof(stream));

		return TaskHelper.ContinueWith(stream0.GenWriteAsync((BufferSegment<byte>)buffer).WaitAsync(TimeSpan.FromMilliseconds(timeoutMilliseconds)), task => ReleaseIfTimeout(stream0, task));
	}

	/// <summary>
	/// Issues a single write and returns its byte count, which may be smaller than the buffer.
	/// Callers must loop themselves to send the rest. A timeout or cancellation ends only the
	/// returned task, and the stream stays open.
	/// </summary>
	public static Task<int> WritePartAsync(this IStreamAsync stream, ArraySegment<byte> buffer, int timeoutMilliseconds)
	{
		var stream0 = stream ?? throw new ArgumentNullException(nameof(stream));

		return stream0.WriteAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(timeoutMilliseconds));
	}

	public static Task<int> WritePartAsync(this IStreamAsync stream, ArraySegment<byte> buffer, TimeSpan timeout)
	{
		var stream0 = stream ?? throw new ArgumentNullException(nameof(stream));

		return stream0.WriteAsync(buffer).WaitAsync(timeout);
	}

	/// <summary>
	/// Only WaitAsync sees the token. The write itself is started without it, so cancellation
	/// abandons the wait rather than the write.
	/// </summary>
	public static Task<int> WritePartAsync(this IStreamAsync stream, ArraySegment<byte> buffer, CancellationToken cancellationToken)
	{
		var stream0 = stream ?? throw new ArgumentNullException(nameof(stream));

		return stream0.WriteAsync(buffer).WaitAsync(cancellationToken);
	}

	public static Task<int> WritePartAsync(this IStreamAsync stream, ArraySegment<byte> buffer, int timeoutMilliseconds, CancellationToken cancellationToken)
	{
		var stream0 = stream ?? throw new ArgumentNullException(nameof(stream));

		return stream0.WriteAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(timeoutMilliseconds), cancellationToken);
	}

	public static Task<int> WritePartAsync(this IStreamAsync stream, ArraySegment<byte> buffer, TimeSpan timeout, CancellationToken cancellationToken)
	{
		var stream0 = stream ?? throw new ArgumentNullException(nameof(stream));

		return stream0.WriteAsync(buffer).WaitAsync(timeout, cancellationToken);
	}

	/// <summary>
	/// The same single-write wrappers as above, repeated for IBbStreamAsync streams.
	/// </summary>
	public static Task<int> WritePartAsync(this IBbStreamAsync stream, ArraySegment<byte> buffer, int timeoutMilliseconds)
	{
		var stream0 = stream ?? throw new ArgumentNullException(nameof(stream));

		return stream0.WriteAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(timeoutMilliseconds));
	}

	public static Task<int> WritePartAsync(this IBbStreamAsync stream, ArraySegment<byte> buffer, TimeSpan timeout)
	{
		var stream0 = stream ?? throw new ArgumentNullException(nameof(stream));

		return stream0.WriteAsync(buffer).WaitAsync(timeout);
	}

	public static Task<int> WritePartAsync(this IBbStreamAsync stream, ArraySegment<byte> buffer, CancellationToken cancellationToken)
	{
		var stream0 = stream ?? throw new ArgumentNullException(nameof(stream));

		return stream0.WriteAsync(buffer).WaitAsync(cancellationToken);
	}

	public static Task<int> WritePartAsync(this IBbStreamAsync stream, ArraySegment<byte> buffer, TimeSpan timeout, CancellationToken cancellationToken)
	{
		var stream0 = stream ?? throw new ArgumentNullException(nameof(stream));

		return stream0.WriteAsync(buffer).WaitAsync(timeout, cancellationToken);
	}

	public static Task<int> WritePartAsync(this IBbStreamAsync stream, ArraySegment<byte> buffer, int timeoutMilliseconds, CancellationToken cancellationToken)
	{
		var stream0 = stream ?? throw new ArgumentNullException(nameof(stream));

		return stream0.WriteAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(timeoutMilliseconds), cancellationToken);
	}

	/// <summary>
	/// Single write as in WritePartAsync, but a TimeoutException disposes the stream before being
	/// rethrown. On success, the continuation passes the byte count through from ReleaseIfTimeout.
	/// </summary>
	public static Task<int> WritePartOrDisposeAsync(this IStreamAsync stream, ArraySegment<byte> buffer, int timeoutMilliseconds, CancellationToken cancellationToken)
	{
		var stream0 = stream ?? throw new ArgumentNullException(nameof(stream));

		return TaskHelper.ContinueWith<int, int>(stream0.WriteAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(timeoutMilliseconds), cancellationToken), task => ReleaseIfTimeout(stream0, task));
	}

	public static Task<int> WritePartOrDisposeAsync(this IStreamAsync stream, ArraySegment<byte> buffer, TimeSpan timeout, CancellationToken cancellationToken)
	{
		var stream0 = stream ?? throw new ArgumentNullException(nameof(stream));

		return TaskHelper.ContinueWith<int, int>(stream0.WriteAsync(buffer).WaitAsync(timeout, cancellationToken), task => ReleaseIfTimeout(stream0, task));
	}

	public static Task<int> WritePartOrDisposeAsync(this IStreamAsync stream, ArraySegment<byte> buffer, int timeoutMilliseconds)
	{
		var stream0 = stream ?? throw new ArgumentNullException(nameof(stream));

		return TaskHelper.ContinueWith<int, int>(stream0.WriteAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(timeoutMilliseconds)), task => ReleaseIfTimeout(stream0, task));
	}

	public static Task<int> WritePartOrDisposeAsync(this IStreamAsync stream, ArraySegment<byte> buffer, TimeSpan timeout)
	{
		var stream0 = stream ?? throw new ArgumentNullException(nameof(stream));

		return TaskHelper.ContinueWith<int, int>(stream0.WriteAsync(buffer).WaitAsync(timeout), task => ReleaseIfTimeout(stream0, task));
	}

	/// <summary>
	/// The same disposing single-write wrappers, repeated for IBbStreamAsync streams. Cancellation
	/// via the token still leaves the stream open, because only a timeout fault triggers disposal.
	/// </summary>
	public static Task<int> WritePartOrDisposeAsync(this IBbStreamAsync stream, ArraySegment<byte> buffer, int timeoutMilliseconds, CancellationToken cancellationToken)
	{
		var stream0 = stream ?? throw new ArgumentNullException(nameof(stream));

		return TaskHelper.ContinueWith<int, int>(stream0.WriteAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(timeoutMilliseconds), cancellationToken), task => ReleaseIfTimeout(stream0, task));
	}

	public static Task<int> WritePartOrDisposeAsync(this IBbStreamAsync stream, ArraySegment<byte> buffer, TimeSpan timeout, CancellationToken cancellationToken)
	{
		var stream0 = stream ?? throw new ArgumentNullException(nameof(stream));

		return TaskHelper.ContinueWith<int, int>(stream0.WriteAsync(buffer).WaitAsync(timeout, cancellationToken), task => ReleaseIfTimeout(stream0, task));
	}

	public static Task<int> WritePartOrDisposeAsync(this IBbStreamAsync stream, ArraySegment<byte> buffer, TimeSpan timeout)
	{
		var stream0 = stream ?? throw new ArgumentNullException(nameof(stream));

		return TaskHelper.ContinueWith<int, int>(stream0.WriteAsync(buffer).WaitAsync(timeout), task => ReleaseIfTimeout(stream0, task));
	}

	public static Task<int> WritePartOrDisposeAsync(this IBbStreamAsync stream, ArraySegment<byte> buffer, int timeoutMilliseconds)
	{
		var stream0 = stream ?? throw new ArgumentNullException(nameof(stream));

		return TaskHelper.ContinueWith<int, int>(stream0.WriteAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(timeoutMilliseconds)), task => ReleaseIfTimeout(stream0, task));
	}
}
