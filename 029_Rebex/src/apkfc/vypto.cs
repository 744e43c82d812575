using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace apkfc
{
	/// <summary>
	/// Reads from the connection through a 2048-byte buffer. Bytes in the range
	/// bufferOffset..bufferLength are unread. Once closed, every receive returns 0 without touching
	/// the connection.
	/// </summary>
	internal class vypto : TextReader
	{
		private readonly jyrty channel;
		private readonly vlaiw stream;
		private readonly tairm context;
		private readonly byte[] buffer;
		private int bufferOffset;
		private int bufferLength;
		private bool closed;
		private bool detached;
		private Task<int> pendingRead;

		/// <summary>
		/// Sets the time-out of the underlying channel, when there is one.
		/// </summary>
		public void bghjg(int timeout)
		{
			if (channel != null)
			{
				channel.Timeout = timeout;
			}
		}

		internal vypto(vlaiw stream, jyrty channel, tairm context)
		{
			this.channel = channel;
			this.stream = stream;
			this.context = context;

			buffer = new byte[2048];
		}

		/// <summary>
		/// Gets the underlying stream.
		/// </summary>
		internal vlaiw djuaf
		{
			get		
			{
				return stream;
			}
		}

		/// <summary>
		/// Gets the underlying channel (it may be <c>null</c>).
		/// </summary>
		internal jyrty qhcio
		{
			get
			{
				return channel;
			}
		}

		/// <summary>
		/// Hands the channel to the caller along with the unread buffered bytes, for example offset
		/// 100 and length 300 give 200 bytes. Setting detached makes later closes leave the channel
		/// open. Setting closed makes this reader report end of data from now on.
		/// </summary>
		internal jyrty bnfca(out ArraySegment<byte> remaining)
		{
			remaining = new ArraySegment<byte>(buffer, bufferOffset, bufferLength - bufferOffset);
			detached = true;
			closed = true;

			return channel;
		}

		/// <summary>
		/// Same hand-over as bnfca, but returns the stream instead of the channel.
		/// </summary>
		internal vlaiw oebgm(out ArraySegment<byte> remaining)
		{
			remaining = new ArraySegment<byte>(buffer, bufferOffset, bufferLength - bufferOffset);
			detached = true;
			closed = true;

			return stream;
		}

		/// <summary>
		/// A zero-byte read means the remote end finished. That logs the end and closes the
		/// channel, so every later call returns 0 at once.
		/// </summary>
		private int Receive(byte[] data, int offset, int count)
		{
			if (closed)
			{
				context.uhkxu();
				return 0;
			}

			int timeout = context.qjaly;
			if (timeout > 0)
			{
				context.uhkxu();
				if (!channel.qtdas(context.qjaly * 1000))
				{
					throw new Rebex.Net.HttpException(go.hd(20012), bzebi.rmmkz);
				}
			}

			context.uhkxu();

			var read = channel.zmsnn(data, offset, count);
			if (read > 0)
			{
				context.mzqch(zbzxh.c, go.hd(23710), go.hd(19978), data, offset, read);
			}
			else
			{
				context.watuq(zbzxh.c, go.hd(23710), go.hd(20091));
				CloseChannel();
			}

			return read;
		}

		/// <summary>
		/// Time-out and cancellation only stop the wait for the read. They surface as
		/// HttpException, not as the framework exceptions.
		/// </summary>
		private async Task<int> ReceiveAsync(cgmul<byte> target)
		{
			if (closed)
			{
				context.uhkxu();
				return 0;
			}

			Task<int> receiveTask = ((vhvgn)stream).ofckc((ArraySegment<byte>)target);
			if (context.qjaly > 0)
			{
				receiveTask = receiveTask.WaitAsync(TimeSpan.FromMilliseconds(context.qjaly));
			}

			if (context.vlkje != null)
			{
				if (context.vlkje.Token.CanBeCanceled)
				{
					receiveTask = receiveTask.WaitAsync(context.vlkje.Token);
				}
			}

			try
			{
				int read = await receiveTask.ConfigureAwait(false);

				if (read > 0)
				{
					context.watuq(zbzxh.c, go.hd(23710), go.hd(19978), target, target.oaiaj, read);
				}
				else
				{
					context.watuq(zbzxh.c, go.hd(23710), go.hd(20091));
					// End of data disposes the stream unless it was handed over.
					await CloseStreamAsync().ConfigureAwait(false);
				}

				return read;
			}
			catch (TimeoutException)
			{
				throw new Rebex.Net.HttpException(go.hd(20012), bzebi.rmmkz);
			}
			catch (OperationCanceledException)
			{
				throw new Rebex.Net.HttpException(go.hd(23840), bzebi.cpwte);
			}
		}

		public bool mbqzf(bool wait)
		{
			return drocz(wait ? -1 : 0);
		}

		public async Task<bool> izifj(bool wait)
		{
			return await cwsdg(wait ? -1 : 0).ConfigureAwait(false);
		}

		/// <summary>
		/// <para>Ensures that data is available in the input data buffer. This method waits till some data is
		///	available, or <paramref name="timeout"/> milliseconds passes. If <paramref name="timeout"/> is
		///	<c>0</c>, the method returns immediately. If <paramref name="timeout"/> is <c>-1</c>, the
		///	method waits for data indefinitely. Data is considered to be available after closing the
		///	stream.</para>
		///
		///	<para>False may be returned even if the call did not timeout. This occurs when the connection is
		///	closed and all buffered data is consumed.</para>
		/// </summary>
		/// <param name="timeout">Time-out expressed in milliseconds.</param>
		/// <returns>
		///	<c>True</c> if at least one byte is available for reading, <c>false</c> if either the time-out
		///	elapsed or the connection was closed by the remote host.
		/// </returns>
		public bool drocz(int timeout)
		{
			// Any non-negative timeout is passed to bkjoy multiplied by 1000. -1 skips the wait.
			if (timeout >= 0)
			{
				if (!bkjoy(timeout * 1000))
				{
					return false;
				}
			}

			// Refills only when everything buffered is consumed. At end of data Receive returns 0,
			// so bufferLength becomes 0 and the result is false.
			if (bufferOffset >= bufferLength)
			{
				bufferOffset = 0;
				bufferLength = Receive(buffer, 0, buffer.Length);
			}

			return bufferLength > bufferOffset;
		}

		/// <summary>
		/// <para>Ensures that data is available in the input data buffer. This method waits till some data is
		///	available, or <paramref name="timeout"/> milliseconds passes. If <paramref name="timeout"/> is
		///	<c>0</c>, the method returns immediately. If <paramref name="timeout"/> is <c>-1</c>, the
		///	method waits for data indefinitely. Data is considered to be available after closing the
		///	stream.</para>
		///
		///	<para>False may be returned even if the call did not timeout. This occurs when the connection is
		///	closed and all buffered data is consumed.</para>
		/// </summary>
		/// <param name="timeout">Time-out expressed in milliseconds.</param>
		/// <returns>
		///	<c>True</c> if at least one byte is available for reading, <c>false</c> if either the time-out
		///	elapsed or the connection was closed by the remote host.
		/// </returns>
		public async Task<bool> cwsdg(int timeout)
		{
			// Buffered bytes are used first, and no read starts while any remain.
			if (bufferOffset < bufferLength)
			{
				return true;
			}

			// The next read fills the buffer from offset 0, so the old positions are discarded
			// first.
			bufferOffset = 0;
			bufferLength = 0;

			// The read task is kept across calls. A call that times out leaves it running, and the
			// next call collects its result instead of starting a second read into the same
			// buffer.
			if (pendingRead == null)
			{
				pendingRead = ReceiveAsync((cgmul<byte>)buffer);
			}

			if (pendingRead.IsCompleted)
			{
				Task<int> completed = pendingRead;
				pendingRead = null;
				bufferLength = completed.GetAwaiter().GetResult();
				return bufferLength > bufferOffset;
			}

			if (timeout == 0)
			{
				return false;
			}

			if (timeout == -1)
			{
				try
				{
					await pendingRead.ConfigureAwait(false);
					bufferLength = pendingRead.Result;
					return bufferLength > bufferOffset;
				}
				finally
				{
					pendingRead = null;
				}
			}

			Task delay = edyzh.rjpdo(timeout);
			// If the delay wins, pendingRead stays set for the next call.
			if (await edyzh.znzou(pendingRead, delay).ConfigureAwait(false) == delay)
			{
				return false;
			}

			Task<int> finished = pendingRead;
			pendingRead = null;
			bufferLength = finished.GetAwaiter().GetResult();
			return bufferLength > bufferOffset;
		}

		/// <summary>
		/// Returns a completed task when the reader is closed or the internal buffer contains some data;
		/// otherwise waits for data as <see cref="cwsdg"/> does.
		/// </summary>
		/// <param name="timeout">Time-out expressed in milliseconds.</param>
		public Task<bool> fwcfm(int timeout)
		{
			// A closed reader completes at once so the caller goes on and then sees end of data.
			if (closed || bufferOffset < bufferLength)
			{
				return edyzh.oaxnf;
			}

			return cwsdg(timeout);
		}

		/// <summary>
		/// Blocks until a byte arrives. Returns -1 only at end of data.
		/// </summary>
		public override int Read()
		{
			if (!mbqzf(true))
			{
				return -1;
			}

			var value = buffer[bufferOffset];
			bufferOffset++;
			return value;
		}

		public override async Task<string> ReadLineAsync()
		{
			StringBuilder line = new StringBuilder();

			while (await EnsureDataAsync().ConfigureAwait(false))
			{
				var value = buffer[bufferOffset];
				bufferOffset++;
				
				switch (value)
				{
					// CR, LF and CR LF each end a line. A LF right after a CR is consumed with it.
					case 13:
					case 10:
						if (value == 13)
						{
							// Data ending just after a CR gives the pending text, or null if the
							// line is empty.
							if (!await EnsureDataAsync().ConfigureAwait(false))
							{
								return line.Length > 0 ? line.ToString() : null;
							}

							if (buffer[bufferOffset] == 10)
							{
								bufferOffset++;
							}
						}
						return line.ToString();

					default:
						// Each byte becomes one char with the same code, 0 to 255. No decoding
						// takes place.
						line.Append((char)value);
						break;
				}
			}

			// Null only when end of data comes with no characters collected.
			return line.Length > 0 ? line.ToString() : null;
		}

		public override int Peek()
		{
			if (!mbqzf(true))
			{
				return -1;
			}

			var value = buffer[bufferOffset];

			return value;
		}

		public bool bkjoy(int timeout)
		{
			// A closed reader counts as ready, so callers do not wait on a closed channel.
			if (closed)
			{
				return true;
			}

			if (bufferOffset < bufferLength)
			{
				return true;
			}

			context.uhkxu();
			return channel.qtdas(timeout);
		}

		public int jdcwl(byte[] data, int offset, int count)
		{
			int total = 0;

			for (;;)
			{
				if (bufferOffset < bufferLength)
				{
					// Copies buffered bytes first. With 50 buffered and count 80, 50 are copied
					// and the remaining 30 are read straight into data.
					int buffered = Math.Min(bufferLength - bufferOffset, count);

					System.Array.Copy(buffer, bufferOffset, data, offset, buffered);
					total += buffered;
					offset += buffered;
					bufferOffset += buffered;
					count -= buffered;
				}

				if (count > 0)
				{
					// Keeps reading until count is met or the connection ends, so a short result
					// means end of data.
					int read = Receive(data, offset, count);
					if (read == 0)
					{
						break;
					}

					total += read;
					offset += read; 
					count -= read;
				}
				else
				{
					break;
				}
			}

			return total;
		}

		public async Task<int> uzqum(cgmul<byte> target)
		{
			int total = 0;

			if (bufferOffset >= bufferLength && pendingRead != null && !target.nuqyg)
			{
				await izifj(true).ConfigureAwait(false);
			}

			while (bufferOffset < bufferLength && !target.nuqyg)
			{
				int buffered = Math.Min(bufferLength - bufferOffset, target.mrana);

				cgmul<byte> chunk = mykgr.goqig<byte>(buffer, bufferOffset, buffered);
				chunk.yaaar(target);

				total += buffered;
				target = target.cdfmd(buffered);
				bufferOffset += buffered;

				// If a background read is still filling the buffer, its bytes are awaited and
				// copied before reading directly into target, which keeps the bytes in order.
				if (bufferOffset < bufferLength || pendingRead == null)
				{
					continue;
				}

				await izifj(true).ConfigureAwait(false);
			}

			// The rest is read straight into target, bypassing the buffer.
			while (!target.nuqyg)
			{
				int read = await ReceiveAsync(target).ConfigureAwait(false);
				if (read == 0)
				{
					break;
				}

				target = target.cdfmd(read);
				total += read;
			}

			return total;
		}

		public int dxsxx(byte[] data, int offset, int count)
		{
			context.uhkxu();

			return channel.zfgft(data, offset, count);
		}

		public async Task<int> orstc(byte[] data, int offset, int count)
		{
			context.uhkxu();

			var written = await ((vcntr)stream).ojjrq(new ArraySegment<byte>(data, offset, count)).ConfigureAwait(false);

			return written;
		}

		public bool hzylj
		{
			get
			{
				return closed;
			}
		}

		public override void Close()
		{
			base.Close();
			CloseChannel();
		}

		public void knvgd()
		{
			base.Close();
			CloseChannel();
		}

		public async Task ebfjn()
		{
			CloseBase();
			await CloseStreamAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// Marks the reader closed first. The channel itself is closed only while it has not been
		/// handed over.
		/// </summary>
		private void CloseChannel()
		{
			closed = true;

			if (!detached)
			{
				channel.Close();
			}
		}

		private Task CloseStreamAsync()
		{
			closed = true;

			if (detached)
			{
				return edyzh.alyvz;
			}

			var disposing = ((IAsyncDisposable)stream).DisposeAsync();
			return disposing.AsTask();
		}

		/// <summary>
		/// Waits without a time-out when the buffer is empty.
		/// </summary>
		private Task<bool> EnsureDataAsync()
		{
			if (bufferOffset < bufferLength)
			{
				return edyzh.oaxnf;
			}
			return izifj(true);
		}

		[DebuggerHidden]
		private void CloseBase()
		{
			base.Close();
		}
	}
}
