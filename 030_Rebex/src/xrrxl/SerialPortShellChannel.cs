/*
 * Provides a ShellChannel over a serial port taken from a SerialPortChannel. The constructor opens
 * the port and retries while access is denied. Poll keeps at most one asynchronous read
 * outstanding and moves the bytes it completes into inputPipe. Receive and Available drain
 * inputPipe and call Poll only when it is empty. Send writes directly to the port stream. Logging
 * goes to the factory's LogWriter, tagged with a per-instance id.
 */
using System;
using System.IO.Ports;
using System.Threading;
using Rebex;
using Rebex.TerminalEmulation;

namespace xrrxl
{
	/// <summary>
	/// Implements ShellChannel for a serial port.
	/// </summary>
	class SerialPortShellChannel : ShellChannel
	{
#pragma warning disable 1591
		public const int DefaultTerminalWidth = 80;
		public const int DefaultTerminalHeight = 24;
#pragma warning restore 1591

		/// <summary>
		/// This counter is shared by all instances and incremented atomically, so each channel gets
		/// its own id for log lines.
		/// </summary>
		static int instanceCounter;
		readonly int instanceId;

		readonly SerialPortChannel channelFactory;
		readonly ShellChannelOptions options;

		int terminalWidth;
		int terminalHeight;

		/// <summary>
		/// The underlying serial port.
		/// </summary>
		SerialPort port;

		/// <summary>
		/// Poll writes bytes read from the port into inputPipe, and Receive reads them back out, so
		/// data read during a Poll is not lost.
		/// </summary>
		rltjs inputPipe;

		byte[] readBuffer;
		/// <summary>
		/// Kept across Poll calls that time out, so the next Poll waits on the same read instead of
		/// starting a second one.
		/// </summary>
		IAsyncResult pendingRead;

		internal SerialPortShellChannel(SerialPortChannel factory)
			: this(factory, ShellChannelOptions.Shell | ShellChannelOptions.Terminal, -1, -1)
		{
		}

		internal SerialPortShellChannel(SerialPortChannel factory, int width, int height)
			: this(factory, ShellChannelOptions.Shell | ShellChannelOptions.Terminal, width, height)
		{
		}

		SerialPortShellChannel(SerialPortChannel factory, ShellChannelOptions flags, int width, int height)
		{
			instanceId = Interlocked.Increment(ref instanceCounter);

			channelFactory = factory;
			options = flags;

			// A negative size selects the default, for example width -1 gives 80 and height -1
			// gives 24.
			terminalWidth = width < 0 ? DefaultTerminalWidth : width;
			terminalHeight = height < 0 ? DefaultTerminalHeight : height;

			// use given serial port
			port = factory.Port;
			inputPipe = new rltjs();
			readBuffer = new byte[4096];

			if (!port.IsOpen)
			{
				// Only UnauthorizedAccessException is retried, with a 100 ms pause between
				// attempts. The tenth failure is rethrown, and any other exception propagates at
				// once.
				for (int attempt = 1; ; attempt++)
				{
					try
					{
						port.Open();
						break;
					}
					catch (UnauthorizedAccessException)
					{
						Log(LogLevel.Debug, "Attempt {0} to open serial port failed.", attempt);
						// Try to open port several times.
						if (attempt >= 10)
							throw;
						Thread.Sleep(100);
					}
				}
			}
		}

		/// <inheritdoc />
		public override ShellChannelOptions Options
		{
			get { return options; }
		}

		/// <inheritdoc />
		public override int Available
		{
			get
			{
				if (inputPipe.Length == 0)
				{
					Poll(0);
				}
				// Clamps the pipe length to int.MaxValue before casting, so a very large buffered
				// length does not overflow.
				return (int)Math.Min(inputPipe.Length, int.MaxValue);
			}
		}

		/// <inheritdoc />
		public override bool Connected
		{
			get { return port.IsOpen; }
		}

		/// <inheritdoc />
		public override int TerminalWidth
		{
			get { return terminalWidth; }
		}

		/// <inheritdoc />
		public override int TerminalHeight
		{
			get { return terminalHeight; }
		}

		/// <inheritdoc />
		public override ShellChannelState GetConnectionState()
		{
			return port.IsOpen ? ShellChannelState.Connected : ShellChannelState.NotConnected;
		}

		/// <inheritdoc />
		public override PollResult Poll(int microSeconds)
		{
			// ShellChannel.Receive method relies on Poll returning DataAvailable if
			// some data is buffered in pipe. SerialPortShellChannel has only one
			// input parameter (timeout) so we don't know whether Poll() is called
			// from Receive() or directly. So we have to check buffer explicitly here.
			if (inputPipe.Length > 0)
				return PollResult.DataAvailable;

			if (!port.IsOpen)
				return PollResult.Closed;

			if (pendingRead == null)
				pendingRead = port.BaseStream.BeginRead(readBuffer, 0, readBuffer.Length, null, null);

			// Converts microseconds to milliseconds with truncation, for example 2500 becomes 2
			// and 999 becomes 0. Zero and negative values pass through unchanged, and -1 makes
			// WaitOne wait without limit.
			int timeout = microSeconds > 0 ? microSeconds / 1000 : microSeconds;
			bool ready = pendingRead.AsyncWaitHandle.WaitOne(timeout);
			if (!ready)
				return PollResult.NoData;
			try
			{
				int read = port.BaseStream.EndRead(pendingRead);
				Log(LogLevel.Debug, "Received {0} byte(s) of data.", read);
				LogData(LogLevel.Verbose, "Received data: ", readBuffer, 0, read);

				if (read <= 0)
				{
					// End of stream - if port is still open, treat this as NoData
					// to allow caller to retry.
					if (!port.IsOpen)
						return PollResult.Closed;

					// The short sleep keeps a caller that polls in a loop with a positive timeout
					// from spinning on repeated empty reads.
					if (timeout > 0)
						Thread.Sleep(1);
					return PollResult.NoData;
				}

				inputPipe.Write(readBuffer, 0, read);
				return PollResult.DataAvailable;
			}
			finally
			{
				// Cleared even when EndRead throws, so the next Poll always begins a fresh read
				// rather than ending the same result twice.
				pendingRead = null;
			}
		}

		/// <inheritdoc />
		public override int Send(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
				throw new ArgumentNullException("buffer");
			if (count < 0)
				throw new ArgumentOutOfRangeException("count");
			if (offset < 0)
				throw new ArgumentOutOfRangeException("offset");
			if (offset + count > buffer.Length)
				throw new ArgumentException("The sum of offset and count is larger than the buffer length.");

			// A zero count returns before touching the port, so nothing is written or logged.
			if (count == 0)
				return 0;

			port.BaseStream.Write(buffer, offset, count);

			Log(LogLevel.Debug, "Sent {0} byte(s) of data.", count);
			LogData(LogLevel.Verbose, "Sent data: ", buffer, offset, count);
			return count;
		}

		/// <inheritdoc />
		public override int Receive(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
				throw new ArgumentNullException("buffer");
			if (count < 0)
				throw new ArgumentOutOfRangeException("count");
			if (offset < 0)
				throw new ArgumentOutOfRangeException("offset");
			if (offset + count > buffer.Length)
				throw new ArgumentException("The sum of offset and count is larger than the buffer length.");

			if (count == 0)
				return 0;

			// With an empty pipe this blocks through Poll(-1) until a read completes, and it
			// returns 0 when the port has closed.
			if (inputPipe.Length == 0 && Poll(-1) == PollResult.Closed)
				return 0;
			return inputPipe.Read(buffer, offset, count);
		}

		/// <inheritdoc />
		public override void SetTerminalSize(int width, int height)
		{
			terminalWidth = width;
			terminalHeight = height;
		}

		/// <inheritdoc />
		public override void Close()
		{
			port.Close();
		}

		internal void LogData(LogLevel level, string name, byte[] buffer, int offset, int length)
		{
			ILogWriter writer = channelFactory.LogWriter;
			// Writes only when a writer is set and its level is at or below the requested level.
			if (writer != null && writer.Level <= level)
			{
				writer.Write(level, typeof (SerialPort), instanceId, "Info", name, buffer, offset, length);
			}
		}

		internal void Log(LogLevel level, string format, params object[] args)
		{
			ILogWriter writer = channelFactory.LogWriter;
			if (writer != null && writer.Level <= level)
			{
				string text = format;
				// The format is expanded only when arguments are given, so a message containing
				// braces but no arguments is written as is.
				if (format != null && args != null && args.Length > 0)
					text = string.Format(format, args);

				writer.Write(level, typeof(SerialPort), instanceId, "Info", text);
			}
		}
	}
}
