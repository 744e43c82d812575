using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace tjfzh
{
	/// <summary>
	/// Provides extension methods of the <see cref="ullkp"/> class.
	/// </summary>
	internal static class hpzct
	{
		/// <summary>
		/// Asynchronously reads exactly the specified number of bytes from the channel into the buffer.
		/// </summary>
		/// <param name="channel"><see cref="zadxp"/>.</param>
		/// <param name="buffer">The buffer to fill. Its whole length is read.</param>
		/// <exception cref="ArgumentException"><paramref name="buffer"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static async Task ymbjs(this zadxp channel, zuogi<byte> buffer)
		{
			// The buffer is filled from the start, so the offset for each receive is the number of
			// bytes already read. For example, with a length of 10 and a first read of 4,
			// remaining becomes 6 and the next receive starts at offset 4. This method has no
			// timeout and no token, so it finishes only when the buffer is full, ReceiveAsync
			// throws, or the channel reports end of stream.
			int remaining = buffer.zysns;
			while (remaining > 0)
			{
				// ConfigureAwait(false) keeps each loop step from returning to the caller's
				// synchronization context. A caller that blocks on the returned task therefore
				// cannot deadlock this loop.
				int read = await channel.ReceiveAsync(buffer.djcqi(buffer.zysns - remaining)).ConfigureAwait(false);
				if (read == 0)
					throw new System.Net.ProtocolViolationException(
						"The channel was closed before all expected data was received.");
				remaining -= read;
			}
		}

		/// <summary>
		/// Asynchronously writes to the channel from the specified buffer.
		/// Blocks until at least all the data is delivered.
		/// </summary>
		/// <param name="channel"><see cref="ullkp"/>.</param>
		/// <param name="data"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information from, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to start reading from, <see cref="ArraySegment{T}.Count"/> is the number of bytes to write.</param>
		/// <exception cref="ArgumentException"><paramref name="data"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task eupon(this ullkp channel, zuogi<byte> data)
		{
			return SendAllAsync(channel, data, CancellationToken.None);
		}

		/// <summary>
		/// Asynchronously writes to the channel from the specified buffer.
		/// Blocks until at least all the data is delivered.
		/// </summary>
		/// <param name="channel"><see cref="ullkp"/>.</param>
		/// <param name="data"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information from, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to start reading from, <see cref="ArraySegment{T}.Count"/> is the number of bytes to write.</param>
		/// <param name="cancellationToken">The operation cancellation token.</param>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="data"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task nqyay(this ullkp channel, zuogi<byte> data, CancellationToken cancellationToken)
		{
			// argument check has to be synchronous
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			// The token goes to both the send loop and WaitAsync. The loop checks it between
			// chunks, while WaitAsync lets the returned task end as canceled right away, even
			// while a chunk is still being sent.
			Task task = SendAllAsync(channel, data, cancellationToken);

			// If the token is already canceled, WaitAsync returns a canceled task. The send loop
			// may still have started, and it stops at its own next check.
			return task.WaitAsync(cancellationToken);
		}

		/// <summary>
		/// Asynchronously writes to the channel from the specified buffer.
		/// Blocks until at least all the data is delivered.
		/// </summary>
		/// <param name="channel"><see cref="ullkp"/>.</param>
		/// <param name="data"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information from, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to start reading from, <see cref="ArraySegment{T}.Count"/> is the number of bytes to write.</param>
		/// <param name="millisecondsTimeout">Timeout for the operation, in milliseconds.</param>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="data"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task qptth(this ullkp channel, zuogi<byte> data, int millisecondsTimeout)
		{
			// argument check has to be synchronous
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			// eupon passes CancellationToken.None, so the send loop itself never stops for time.
			// Only the wait ends. The channel is not disposed here, so a send that timed out may
			// still finish writing in the background.
			Task task = eupon(channel, data);

			return task.WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout));
		}

		/// <summary>
		/// Asynchronously writes to the channel from the specified buffer.
		/// Blocks until at least all the data is delivered.
		/// </summary>
		/// <param name="channel"><see cref="ullkp"/>.</param>
		/// <param name="data"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information from, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to start reading from, <see cref="ArraySegment{T}.Count"/> is the number of bytes to write.</param>
		/// <param name="timeout">Timeout for the operation.</param>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="data"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task dxjfc(this ullkp channel, zuogi<byte> data, TimeSpan timeout)
		{
			// argument check has to be synchronous
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			// The TimeSpan form of qptth. Timeout.InfiniteTimeSpan waits without limit, and other
			// negative spans make WaitAsync throw ArgumentOutOfRangeException.
			Task task = eupon(channel, data);

			return task.WaitAsync(timeout);
		}

		/// <summary>
		/// Asynchronously writes to the channel from the specified buffer.
		/// Blocks until at least all the data is delivered.
		/// </summary>
		/// <param name="channel"><see cref="ullkp"/>.</param>
		/// <param name="data"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information from, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to start reading from, <see cref="ArraySegment{T}.Count"/> is the number of bytes to write.</param>
		/// <param name="cancellationToken">The operation cancellation token.</param>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="data"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task tjmfo(this ullkp channel, ArraySegment<byte> data, CancellationToken cancellationToken)
		{
			// argument check has to be synchronous
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));
			// The null array is rejected synchronously, before any send is started, so the caller
			// gets ArgumentException at the call site instead of a faulted task.
			if (data.Array == null)
				throw new ArgumentException("Array cannot be null.", nameof(data));

			// The loop sees the same token as the outer wait, so cancellation stops both waiting
			// and sending further chunks.
			Task task = SendAllAsync(channel, data, cancellationToken);

			return task.WaitAsync(cancellationToken);
		}

		/// <summary>
		/// Asynchronously writes to the channel from the specified buffer.
		/// Blocks until at least all the data is delivered.
		/// </summary>
		/// <param name="channel"><see cref="ullkp"/>.</param>
		/// <param name="data"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information from, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to start reading from, <see cref="ArraySegment{T}.Count"/> is the number of bytes to write.</param>
		/// <param name="timeout">Timeout for the operation.</param>
		/// <param name="cancellationToken">The operation cancellation token.</param>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="data"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task nlvti(this ullkp channel, zuogi<byte> data, TimeSpan timeout, CancellationToken cancellationToken)
		{
			// argument check has to be synchronous
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			// The timeout applies only to the wait. The token reaches the loop as well, so
			// cancellation stops further chunks, but a timeout lets the loop continue.
			Task task = SendAllAsync(channel, data, cancellationToken);

			return task.WaitAsync(timeout, cancellationToken);
		}

		/// <summary>
		/// Asynchronously writes to the channel from the specified buffer.
		/// Blocks until at least all the data is delivered.
		/// </summary>
		/// <param name="channel"><see cref="ullkp"/>.</param>
		/// <param name="data"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information from, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to start reading from, <see cref="ArraySegment{T}.Count"/> is the number of bytes to write.</param>
		/// <param name="millisecondsTimeout">Timeout for the operation, in milliseconds.</param>
		/// <param name="cancellationToken">The operation cancellation token.</param>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="data"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task kzzgr(this ullkp channel, zuogi<byte> data, int millisecondsTimeout, CancellationToken cancellationToken)
		{
			// argument check has to be synchronous
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			// The millisecond form of nlvti. For example, 500 becomes a TimeSpan of half a second.
			// The channel stays open on timeout, unlike the ArraySegment overloads that go through
			// DisposeOnTimeout.
			Task task = SendAllAsync(channel, data, cancellationToken);

			return task.WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout), cancellationToken);
		}

		/// <summary>
		/// Asynchronously writes to the channel from the specified buffer.
		/// Blocks until at least all the data is delivered.
		/// </summary>
		/// <param name="data"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information from, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to start reading from, <see cref="ArraySegment{T}.Count"/> is the number of bytes to write.</param>
		/// <param name="millisecondsTimeout">Timeout for the operation, in milliseconds.</param>
		/// <param name="cancellationToken">The operation cancellation token.</param>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="data"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task ojndk(this ullkp channel, ArraySegment<byte> data, int millisecondsTimeout, CancellationToken cancellationToken)
		{
			// This method is not async, so the check throws on the call itself rather than inside
			// the returned task.
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			// The timeout is layered on top of tjmfo, which already waits on the same token.
			// Either wait can end the returned task on cancellation, but only the outer timeout
			// makes DisposeOnTimeout close the channel. If the timeout elapses while the send loop
			// is still running, that loop keeps going until the channel is disposed.
			return fxrei.qnmpv(channel.tjmfo(data, cancellationToken).WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout), cancellationToken), task => DisposeOnTimeout(channel, task));
		}

		/// <summary>
		/// Asynchronously writes to the channel from the specified buffer.
		/// Blocks until at least all the data is delivered.
		/// </summary>
		/// <param name="data"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information from, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to start reading from, <see cref="ArraySegment{T}.Count"/> is the number of bytes to write.</param>
		/// <param name="timeout">Timeout for the operation.</param>
		/// <param name="cancellationToken">The operation cancellation token.</param>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="data"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task fwpgp(this ullkp channel, ArraySegment<byte> data, TimeSpan timeout, CancellationToken cancellationToken)
		{
			// This method is not async, so a null channel throws here before any task exists.
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			// This is the TimeSpan form of the same layering. Timeout.InfiniteTimeSpan disables
			// the timeout. Any other negative span makes WaitAsync throw
			// ArgumentOutOfRangeException, and that fault is not a TimeoutException, so the
			// channel stays open.
			return fxrei.qnmpv(channel.tjmfo(data, cancellationToken).WaitAsync(timeout, cancellationToken), task => DisposeOnTimeout(channel, task));
		}

		/// <summary>
		/// Asynchronously writes to the channel from the specified buffer.
		/// Blocks until at least all the data is delivered.
		/// </summary>
		/// <param name="channel"><see cref="ullkp"/>.</param>
		/// <param name="data"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information from, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to start reading from, <see cref="ArraySegment{T}.Count"/> is the number of bytes to write.</param>
		/// <param name="timeout">Timeout for the operation.</param>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="data"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task ylfqy(this ullkp channel, ArraySegment<byte> data, TimeSpan timeout)
		{
			// The check runs before eupon is called, so a null channel never reaches the send
			// loop.
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			// eupon runs with CancellationToken.None, so only the timeout can end the wait early.
			// When it does, the send loop is abandoned but not stopped, and closing the channel in
			// DisposeOnTimeout is what stops it.
			return fxrei.qnmpv(channel.eupon(data).WaitAsync(timeout), task => DisposeOnTimeout(channel, task));
		}

		/// <summary>
		/// Asynchronously writes to the channel from the specified buffer.
		/// Blocks until at least all the data is delivered.
		/// </summary>
		/// <param name="channel"><see cref="ullkp"/>.</param>
		/// <param name="data"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information from, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to start reading from, <see cref="ArraySegment{T}.Count"/> is the number of bytes to write.</param>
		/// <param name="millisecondsTimeout">Timeout for the operation, in milliseconds.</param>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="data"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task wcgzf(this ullkp channel, ArraySegment<byte> data, int millisecondsTimeout)
		{
			// The check runs before eupon is called, so a null channel never reaches the send
			// loop.
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));

			// TimeSpan.FromMilliseconds turns a value such as 2500 into 2.5 seconds. A value of -1
			// gives Timeout.InfiniteTimeSpan, which waits without limit. A timeout disposes the
			// channel, so the caller must not reuse it afterwards.
			return fxrei.qnmpv(channel.eupon(data).WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout)), task => DisposeOnTimeout(channel, task));
		}

		/// <summary>
		/// Asynchronously reads from the channel into the specified buffer.
		/// </summary>
		/// <param name="buffer"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information into, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to write the read data to, <see cref="ArraySegment{T}.Count"/> is the maximum number of bytes to read.</param>
		/// <param name="millisecondsTimeout">Timeout for the operation, in milliseconds.</param>
		/// <returns>Number of bytes read or 0 if the channel is closed.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="buffer"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task<int> lphzd(this zadxp channel, ArraySegment<byte> buffer, int millisecondsTimeout)
		{
			if (channel == null)
			{
				throw new ArgumentNullException(nameof(channel));
			}
			// This overload only stops waiting on timeout. The receive keeps running and the
			// channel stays open, so data may still arrive into the buffer afterwards. The iugnt
			// overload closes the channel instead.
			return channel.ReceiveAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout));
		}

		/// <summary>
		/// Asynchronously reads from the channel into the specified buffer.
		/// </summary>
		/// <param name="channel"><see cref="zadxp"/>.</param>
		/// <param name="buffer"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information into, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to write the read data to, <see cref="ArraySegment{T}.Count"/> is the maximum number of bytes to read.</param>
		/// <param name="timeout">Timeout for the operation.</param>
		/// <returns>Number of bytes read or 0 if the channel is closed.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="buffer"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task<int> dlvae(this zadxp channel, ArraySegment<byte> buffer, TimeSpan timeout)
		{
			if (channel == null)
			{
				throw new ArgumentNullException(nameof(channel));
			}
			// The receive is not canceled by the timeout. WaitAsync only bounds how long the
			// caller waits.
			return channel.ReceiveAsync(buffer).WaitAsync(timeout);
		}

		/// <summary>
		/// Asynchronously reads from the channel into the specified buffer.
		/// </summary>
		/// <param name="channel"><see cref="zadxp"/>.</param>
		/// <param name="buffer"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information into, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to write the read data to, <see cref="ArraySegment{T}.Count"/> is the maximum number of bytes to read.</param>
		/// <param name="cancellationToken">The operation cancellation token.</param>
		/// <returns>Number of bytes read or 0 if the channel is closed.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="buffer"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task<int> grodq(this zadxp channel, ArraySegment<byte> buffer, CancellationToken cancellationToken)
		{
			if (channel == null)
			{
				throw new ArgumentNullException(nameof(channel));
			}
			// The token is not passed to ReceiveAsync. Cancellation ends the wait, but the receive
			// stays pending on the open channel.
			return channel.ReceiveAsync(buffer).WaitAsync(cancellationToken);
		}

		/// <summary>
		/// Asynchronously reads from the channel into the specified buffer.
		/// </summary>
		/// <param name="channel"><see cref="zadxp"/>.</param>
		/// <param name="buffer"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information into, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to write the read data to, <see cref="ArraySegment{T}.Count"/> is the maximum number of bytes to read.</param>
		/// <param name="millisecondsTimeout">Timeout for the operation, in milliseconds.</param>
		/// <param name="cancellationToken">The operation cancellation token.</param>
		/// <returns>Number of bytes read or 0 if the channel is closed.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="buffer"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task<int> ntjqz(this zadxp channel, ArraySegment<byte> buffer, int millisecondsTimeout, CancellationToken cancellationToken)
		{
			if (channel == null)
			{
				throw new ArgumentNullException(nameof(channel));
			}
			// On timeout or cancellation the receive stays pending and the channel stays open. Use
			// ywdfk where the channel should be closed on timeout.
			return channel.ReceiveAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout), cancellationToken);
		}

		/// <summary>
		/// Asynchronously reads from the channel into the specified buffer.
		/// </summary>
		/// <param name="channel"><see cref="zadxp"/>.</param>
		/// <param name="buffer"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information into, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to write the read data to, <see cref="ArraySegment{T}.Count"/> is the maximum number of bytes to read.</param>
		/// <param name="timeout">Timeout for the operation.</param>
		/// <param name="cancellationToken">The operation cancellation token.</param>
		/// <returns>Number of bytes read or 0 if the channel is closed.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="buffer"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task<int> fnzla(this zadxp channel, ArraySegment<byte> buffer, TimeSpan timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
			{
				throw new ArgumentNullException(nameof(channel));
			}
			// Whichever of the timeout or the token fires first ends the wait. Neither one stops
			// the receive underneath.
			return channel.ReceiveAsync(buffer).WaitAsync(timeout, cancellationToken);
		}

		/// <summary>
		/// Asynchronously writes to the channel from the specified buffer.
		/// Does not have to send all the data at once.
		/// </summary>
		/// <param name="buffer"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information from, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to start reading from, <see cref="ArraySegment{T}.Count"/> is the number of bytes to write.</param>
		/// <param name="millisecondsTimeout">Timeout for the operation, in milliseconds.</param>
		/// <returns>Number of bytes written.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="buffer"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task<int> zxqoh(this ullkp channel, ArraySegment<byte> buffer, int millisecondsTimeout)
		{
			if (channel == null)
			{
				throw new ArgumentNullException(nameof(channel));
			}
			// A single SendAsync call that may write only part of the segment. A timeout ends the
			// wait but leaves both the send and the channel running.
			return channel.SendAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout));
		}

		/// <summary>
		/// Asynchronously writes to the channel from the specified buffer.
		/// Does not have to send all the data at once.
		/// </summary>
		/// <param name="channel"><see cref="ullkp"/>.</param>
		/// <param name="buffer"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information from, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to start reading from, <see cref="ArraySegment{T}.Count"/> is the number of bytes to write.</param>
		/// <param name="timeout">Timeout for the operation.</param>
		/// <returns>Number of bytes written.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="buffer"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task<int> duqdh(this ullkp channel, ArraySegment<byte> buffer, TimeSpan timeout)
		{
			if (channel == null)
			{
				throw new ArgumentNullException(nameof(channel));
			}
			// The TimeSpan form of zxqoh. The channel is not closed on timeout.
			return channel.SendAsync(buffer).WaitAsync(timeout);
		}

		/// <summary>
		/// Asynchronously writes to the channel from the specified buffer.
		/// Does not have to send all the data at once.
		/// </summary>
		/// <param name="channel"><see cref="ullkp"/>.</param>
		/// <param name="buffer"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information from, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to start reading from, <see cref="ArraySegment{T}.Count"/> is the number of bytes to write.</param>
		/// <param name="cancellationToken">The operation cancellation token.</param>
		/// <returns>Number of bytes written.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="buffer"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task<int> isuia(this ullkp channel, ArraySegment<byte> buffer, CancellationToken cancellationToken)
		{
			if (channel == null)
			{
				throw new ArgumentNullException(nameof(channel));
			}
			// The token ends only the wait. The send already handed to the channel is not
			// withdrawn.
			return channel.SendAsync(buffer).WaitAsync(cancellationToken);
		}

		/// <summary>
		/// Asynchronously writes to the channel from the specified buffer.
		/// Does not have to send all the data at once.
		/// </summary>
		/// <param name="channel"><see cref="ullkp"/>.</param>
		/// <param name="buffer"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information from, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to start reading from, <see cref="ArraySegment{T}.Count"/> is the number of bytes to write.</param>
		/// <param name="timeout">Timeout for the operation.</param>
		/// <param name="cancellationToken">The operation cancellation token.</param>
		/// <returns>Number of bytes written.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="buffer"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task<int> lbtav(this ullkp channel, ArraySegment<byte> buffer, TimeSpan timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
			{
				throw new ArgumentNullException(nameof(channel));
			}
			// The channel stays open on either outcome. lwkud is the form that closes it on
			// timeout.
			return channel.SendAsync(buffer).WaitAsync(timeout, cancellationToken);
		}

		/// <summary>
		/// Asynchronously writes to the channel from the specified buffer.
		/// Does not have to send all the data at once.
		/// </summary>
		/// <param name="channel"><see cref="ullkp"/>.</param>
		/// <param name="buffer"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information from, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to start reading from, <see cref="ArraySegment{T}.Count"/> is the number of bytes to write.</param>
		/// <param name="millisecondsTimeout">Timeout for the operation, in milliseconds.</param>
		/// <param name="cancellationToken">The operation cancellation token.</param>
		/// <returns>Number of bytes written.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="buffer"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task<int> vxurk(this ullkp channel, ArraySegment<byte> buffer, int millisecondsTimeout, CancellationToken cancellationToken)
		{
			if (channel == null)
			{
				throw new ArgumentNullException("channel");
			}
			// The channel stays open on timeout. hariv is the form that disposes it.
			return channel.SendAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout), cancellationToken);
		}

		/// <summary>
		/// Asynchronously reads from the channel into the specified buffer.
		/// </summary>
		/// <param name="buffer"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information into, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to write the read data to, <see cref="ArraySegment{T}.Count"/> is the maximum number of bytes to read.</param>
		/// <param name="millisecondsTimeout">Timeout for the operation, in milliseconds.</param>
		/// <param name="cancellationToken">The operation cancellation token.</param>
		/// <returns>Number of bytes read or 0 if the channel is closed.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="buffer"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task<int> ywdfk(this zadxp channel, ArraySegment<byte> buffer, int millisecondsTimeout, CancellationToken cancellationToken)
		{
			if (channel == null)
			{
				throw new ArgumentNullException(nameof(channel));
			}
			// The receive keeps running after WaitAsync gives up, so a late result could still
			// land in the buffer. GetResultOrDisposeOnTimeout closes the channel on timeout so the
			// pending receive ends. Cancellation leaves the channel open, and that receive may
			// still complete into the buffer.
			return fxrei.awcij<int, int>(channel.ReceiveAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout), cancellationToken), task => GetResultOrDisposeOnTimeout(channel, task));
		}

		/// <summary>
		/// Asynchronously reads from the channel into the specified buffer.
		/// </summary>
		/// <param name="buffer"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information into, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to write the read data to, <see cref="ArraySegment{T}.Count"/> is the maximum number of bytes to read.</param>
		/// <param name="timeout">Timeout for the operation.</param>
		/// <param name="cancellationToken">The operation cancellation token.</param>
		/// <returns>Number of bytes read or 0 if the channel is closed.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="buffer"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task<int> eeezl(this zadxp channel, ArraySegment<byte> buffer, TimeSpan timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
			{
				throw new ArgumentNullException(nameof(channel));
			}
			// The TimeSpan form of ywdfk. The timeout and the token are checked by the same
			// WaitAsync, and whichever fires first decides the outcome. Only the timeout path
			// disposes the channel.
			return fxrei.awcij<int, int>(channel.ReceiveAsync(buffer).WaitAsync(timeout, cancellationToken), task => GetResultOrDisposeOnTimeout(channel, task));
		}

		/// <summary>
		/// Asynchronously reads from the channel into the specified buffer.
		/// </summary>
		/// <param name="buffer"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information into, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to write the read data to, <see cref="ArraySegment{T}.Count"/> is the maximum number of bytes to read.</param>
		/// <param name="millisecondsTimeout">Timeout for the operation, in milliseconds.</param>
		/// <returns>Number of bytes read or 0 if the channel is closed.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="buffer"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task<int> iugnt(this zadxp channel, ArraySegment<byte> buffer, int millisecondsTimeout)
		{
			if (channel == null)
			{
				throw new ArgumentNullException(nameof(channel));
			}
			// This form has no token, so a timeout is the only way to end the wait before the
			// receive finishes, and it always closes the channel.
			return fxrei.awcij<int, int>(channel.ReceiveAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout)), task => GetResultOrDisposeOnTimeout(channel, task));
		}

		/// <summary>
		/// Asynchronously reads from the channel into the specified buffer.
		/// </summary>
		/// <param name="buffer"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information into, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to write the read data to, <see cref="ArraySegment{T}.Count"/> is the maximum number of bytes to read.</param>
		/// <param name="timeout">Timeout for the operation.</param>
		/// <returns>Number of bytes read or 0 if the channel is closed.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="buffer"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task<int> cbxjc(this zadxp channel, ArraySegment<byte> buffer, TimeSpan timeout)
		{
			if (channel == null)
			{
				throw new ArgumentNullException(nameof(channel));
			}
			// The TimeSpan form of iugnt. A timeout here closes the channel before the exception
			// reaches the caller.
			return fxrei.awcij<int, int>(channel.ReceiveAsync(buffer).WaitAsync(timeout), task => GetResultOrDisposeOnTimeout(channel, task));
		}

		/// <summary>
		/// Asynchronously writes to the channel from the specified buffer.
		/// Does not have to send all the data at once.
		/// </summary>
		/// <param name="channel"><see cref="ullkp"/>.</param>
		/// <param name="buffer"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information from, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to start reading from, <see cref="ArraySegment{T}.Count"/> is the number of bytes to write.</param>
		/// <param name="millisecondsTimeout">Timeout for the operation, in milliseconds.</param>
		/// <param name="cancellationToken">The operation cancellation token.</param>
		/// <returns>Number of bytes written.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="buffer"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task<int> hariv(this ullkp channel, ArraySegment<byte> buffer, int millisecondsTimeout, CancellationToken cancellationToken)
		{
			if (channel == null)
			{
				throw new ArgumentNullException(nameof(channel));
			}
			// The send is a single SendAsync call and may deliver fewer bytes than the segment
			// holds. The returned count tells the caller how far to advance. On timeout the
			// channel is closed, because the pending send may still write part of the data.
			return fxrei.awcij<int, int>(channel.SendAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout), cancellationToken), task => GetResultOrDisposeOnTimeout(channel, task));
		}

		/// <summary>
		/// Asynchronously writes to the channel from the specified buffer.
		/// Does not have to send all the data at once.
		/// </summary>
		/// <param name="channel"><see cref="ullkp"/>.</param>
		/// <param name="buffer"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information from, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to start reading from, <see cref="ArraySegment{T}.Count"/> is the number of bytes to write.</param>
		/// <param name="timeout">Timeout for the operation.</param>
		/// <param name="cancellationToken">The operation cancellation token.</param>
		/// <returns>Number of bytes written.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="buffer"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task<int> lwkud(this ullkp channel, ArraySegment<byte> buffer, TimeSpan timeout, CancellationToken cancellationToken)
		{
			if (channel == null)
			{
				throw new ArgumentNullException(nameof(channel));
			}
			// The TimeSpan form of hariv. Closing on timeout stops a half-finished send from
			// writing bytes later, after the caller has moved on.
			return fxrei.awcij<int, int>(channel.SendAsync(buffer).WaitAsync(timeout, cancellationToken), task => GetResultOrDisposeOnTimeout(channel, task));
		}

		/// <summary>
		/// Asynchronously writes to the channel from the specified buffer.
		/// Does not have to send all the data at once.
		/// </summary>
		/// <param name="channel"><see cref="ullkp"/>.</param>
		/// <param name="buffer"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information from, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to start reading from, <see cref="ArraySegment{T}.Count"/> is the number of bytes to write.</param>
		/// <param name="timeout">Timeout for the operation.</param>
		/// <returns>Number of bytes written.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="buffer"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task<int> bfuwp(this ullkp channel, ArraySegment<byte> buffer, TimeSpan timeout)
		{
			if (channel == null)
			{
				throw new ArgumentNullException(nameof(channel));
			}
			// Without a token, the timeout is the only early exit, and it always disposes the
			// channel.
			return fxrei.awcij<int, int>(channel.SendAsync(buffer).WaitAsync(timeout), task => GetResultOrDisposeOnTimeout(channel, task));
		}

		/// <summary>
		/// Asynchronously writes to the channel from the specified buffer.
		/// Does not have to send all the data at once.
		/// </summary>
		/// <param name="channel"><see cref="ullkp"/>.</param>
		/// <param name="buffer"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information from, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to start reading from, <see cref="ArraySegment{T}.Count"/> is the number of bytes to write.</param>
		/// <param name="millisecondsTimeout">Timeout for the operation, in milliseconds.</param>
		/// <returns>Number of bytes written.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="channel"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="buffer"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		public static Task<int> ayeqf(this ullkp channel, ArraySegment<byte> buffer, int millisecondsTimeout)
		{
			if (channel == null)
			{
				throw new ArgumentNullException(nameof(channel));
			}
			// -1 milliseconds means no timeout, so in that case the channel can only be closed by
			// a fault from SendAsync itself.
			return fxrei.awcij<int, int>(channel.SendAsync(buffer).WaitAsync(TimeSpan.FromMilliseconds(millisecondsTimeout)), task => GetResultOrDisposeOnTimeout(channel, task));
		}

		/// <summary>
		/// The channel is disposed before fxrei.israd runs and before Result is read. A timed-out
		/// task would throw from either step, so this order closes the channel even when the caller
		/// sees an exception. On a timeout, the ReceiveAsync or SendAsync underneath WaitAsync is
		/// still pending, because WaitAsync only stops waiting. Disposing the channel ends that
		/// operation, so it cannot later consume or write bytes the caller has already given up on.
		/// </summary>
		private static int GetResultOrDisposeOnTimeout(System.IDisposable channel, Task<int> task)
		{
			// The same timeout test as DisposeOnTimeout, applied to the outer WaitAsync task
			// rather than to the receive or send itself.
			if (IsTimeout(task))
			{
				channel.Dispose();
			}
			// fxrei.israd is given the task only after any disposal, so the channel is already
			// closed by the time it runs.
			fxrei.israd(task);

			// This is reached only when the earlier steps do not throw. A successful task has
			// already completed, so reading Result does not block.
			return task.Result;
		}

		/// <summary>
		/// This is the same rule for sends that return no value. The channel is closed only on a
		/// timeout, and only the task handed in by fxrei.qnmpv is checked, which is the outer
		/// WaitAsync task. A fault from the send itself, or a cancellation, leaves the channel
		/// open.
		/// </summary>
		private static void DisposeOnTimeout(System.IDisposable channel, Task task)
		{
			// A task that completed normally or was canceled leaves the channel open.
			if (IsTimeout(task))
			{
				channel.Dispose();
			}
			fxrei.israd(task);
		}

		private static bool IsTimeout(Task task)
		{
			// Only a TimeoutException decides whether the channel is closed, and WaitAsync reports
			// it by faulting the task. Caller cancellation ends WaitAsync as a canceled task, not
			// a faulted one, so IsFaulted is false and cancellation never disposes the channel.
			// Only the first inner exception is inspected, so a TimeoutException wrapped deeper,
			// or listed after another error, is not treated as a timeout.
			return task.IsFaulted && task.Exception != null && task.Exception.InnerExceptions != null && task.Exception.InnerExceptions.Count > 0 && task.Exception.InnerExceptions[0] is TimeoutException;
		}

		/// <summary>
		/// Asynchronously writes to the channel from the specified buffer.
		/// Blocks until at least all the data is delivered.
		/// </summary>
		/// <param name="channel"><see cref="ullkp"/>.</param>
		/// <param name="data"><see cref="ArraySegment{T}.Array"/> is the data buffer to read the information from, <see cref="ArraySegment{T}.Offset"/> is the position in the buffer to start reading from, <see cref="ArraySegment{T}.Count"/> is the number of bytes to write.</param>
		/// <param name="cancellationToken">The operation cancellation token.</param>
		/// <exception cref="ArgumentException"><paramref name="data"/> is invalid or the array is <b>null</b>.</exception>
		/// <exception cref="Sockets.SocketException">A network error occurred.</exception>
		/// <exception cref="ObjectDisposedException">The channel is closed.</exception>
		/// <exception cref="ProtocolViolationException">Protocol error occurred.</exception>
		/// <exception cref="InvalidOperationException">The channel is not connected.</exception>
		/// <exception cref="OperationCanceledException">The operation was canceled by the caller.</exception>
		/// <exception cref="TraceableException">Communication channel failed.</exception>
		private static async Task SendAllAsync(ullkp channel, zuogi<byte> data, CancellationToken cancellationToken)
		{
			// The loop runs until the segment is used up. Each pass advances by the count
			// SendAsync reports. For example, 10 bytes sent as 6 and then 4 takes two passes. An
			// empty segment sends nothing and completes at once.
			while (!data.oradc)
			{
				// The token is checked only between chunks. A SendAsync call that has already
				// started is not given the token, so cancellation takes effect at the next chunk
				// boundary. The wrappers that also pass the token to WaitAsync stop waiting
				// sooner.
				cancellationToken.ThrowIfCancellationRequested();
				// ConfigureAwait(false) keeps the continuation off the caller's synchronization
				// context. This avoids a deadlock when a caller blocks on the returned task from a
				// single-threaded context.
				int count = await channel.SendAsync(data).ConfigureAwait(false);
				data = data.djcqi(count);
			}
		}
	}
}
