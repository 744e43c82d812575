/*
 * Adapts the Begin/End asynchronous pattern of Stream into Task-returning ReadAsync and WriteAsync
 * extensions. Each call creates a TaskCompletionSource whose AsyncState is the stream and passes
 * it as the Begin call's state. A shared static callback later recovers both, calls EndRead or
 * EndWrite, and completes the task with the result or the thrown exception. The overloads that
 * take a token wrap the same task with WaitAsync.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Utils.Functional;
using Unit = Rebex.Unit;

namespace System.IO
{
	internal static class StreamAsyncShimExtensions
	{
		/// <summary>
		/// Cached delegates keep each call from allocating a new AsyncCallback from the method
		/// group.
		/// </summary>
		private static readonly AsyncCallback _cachedEndReadAsyncCallback = endReadAsyncCallback;

		private static readonly AsyncCallback _cachedEndWriteAsyncCallback = endWriteAsyncCallback;

		public static Task<int> ReadAsync(this Stream stream, byte[] buffer, int offset, int count)
		{
			if (stream == null)
			{
				throw new ArgumentNullException("stream");
			}

			// Storing the stream as the task's AsyncState lets the shared static callback reach it
			// without a closure.
			var tcs = new TaskCompletionSource<int>(stream);
			stream.BeginRead(buffer, offset, count, _cachedEndReadAsyncCallback, tcs);

			return tcs.Task;
		}

		public static Task<int> ReadAsync(this Stream stream, byte[] buffer, int offset, int count, CancellationToken cancellationToken)
		{
			return ReadAsync(stream, buffer, offset, count).WaitAsync(cancellationToken);
		}

		public static Task WriteAsync(this Stream stream, byte[] buffer, int offset, int count)
		{
			if (stream == null)
			{
				throw new ArgumentNullException("stream");
			}

			var tcs = new TaskCompletionSource<Unit>(stream);
			stream.BeginWrite(buffer, offset, count, _cachedEndWriteAsyncCallback, tcs);

			return tcs.Task;
		}

		public static Task WriteAsync(this Stream stream, byte[] buffer, int offset, int count, CancellationToken cancellationToken)
		{
			return WriteAsync(stream, buffer, offset, count).WaitAsync(cancellationToken);
		}

		private static void endReadAsyncCallback(IAsyncResult ar)
		{
			var tcs = ar.AsyncState as TaskCompletionSource<int>;
			var stream = tcs.Task.AsyncState as Stream;

			try
			{
				int read = stream.EndRead(ar);
				tcs.TrySetResult(read);
			}
			catch (Exception ex)
			{
				tcs.TrySetException(ex);
			}
		}

		private static void endWriteAsyncCallback(IAsyncResult ar)
		{
			var tcs = ar.AsyncState as TaskCompletionSource<Unit>;
			var stream = tcs.Task.AsyncState as Stream;

			try
			{
				stream.EndWrite(ar);
				// Writes produce no value, so Unit.Default completes the task.
				tcs.TrySetResult(Unit.Default);
			}
			catch (Exception ex)
			{
				tcs.TrySetException(ex);
			}
		}
	}
}
