/*
 * Adapts the serial port held by a SerialPortChannel into a ShellChannel that the terminal
 * emulation reads from and writes to. Construction opens the port if needed, retrying when access
 * is denied. Incoming bytes come in through Poll, which keeps at most one asynchronous read
 * pending on the port's base stream and copies completed data into receiveBuffer. Available and
 * Receive call Poll only when that buffer is empty, while Send writes straight to the stream.
 * Traffic is logged through the factory's LogWriter, filtered by level.
 */
using Rebex;
using Rebex.TerminalEmulation;
using System;
using System.Threading;

namespace txwed
{
	internal class SerialPortShellChannel : ShellChannel
	{
		/// <summary>
		/// Shared by all instances and bumped atomically so each channel gets a distinct instanceId
		/// for its log entries.
		/// </summary>
		private static int instanceCounter;

		public const int DefaultTerminalWidth = 80;

		public const int DefaultTerminalHeight = 24;

		private int instanceId;

		private readonly SerialPortChannel channelFactory;

		private readonly ShellChannelOptions options;

		private int terminalWidth;

		private int terminalHeight;

		private System.IO.Ports.SerialPort port;

		private tiwmx receiveBuffer;

		private byte[] readBuffer;

		private IAsyncResult pendingRead;

		internal SerialPortShellChannel(SerialPortChannel factory)
			: this(factory, ShellChannelOptions.TerminalMode, -1, -1)
		{
		}

		internal SerialPortShellChannel(SerialPortChannel factory, int width, int height)
			: this(factory, ShellChannelOptions.TerminalMode, width, height)
		{
		}

		private SerialPortShellChannel(SerialPortChannel factory, ShellChannelOptions flags, int width, int height)
		{
			instanceId = Interlocked.Increment(ref instanceCounter);
			channelFactory = factory;
			options = flags;
			// A negative size selects the default, so the public constructor's -1 gives 80 columns
			// and 24 rows.
			terminalWidth = ((width < 0) ? DefaultTerminalWidth : width);
			terminalHeight = ((height < 0) ? DefaultTerminalHeight : height);
			port = factory.Port;
			receiveBuffer = new tiwmx();
			readBuffer = new byte[4096];
			if (port.IsOpen)
			{
				return;
			}
			// Only UnauthorizedAccessException is retried, up to 10 attempts spaced 100 ms apart;
			// the tenth failure is rethrown, and any other exception escapes at once.
			int attempt = 1;
			while (!port.IsOpen)
			{
				try
				{
					port.Open();
				}
				catch (UnauthorizedAccessException)
				{
					fnevu((LogLevel)20, "Attempt {0} to open serial port failed.", attempt);
					if (attempt >= 10)
					{
						throw;
					}
					attempt++;
					Thread.Sleep(100);
				}
			}
		}

		public override ShellChannelOptions Options
		{
			get
			{
				return options;
			}
		}

		public override int Available
		{
			get
			{
				// A zero-timeout poll lets a read that already completed reach the buffer before
				// its size is reported.
				if (receiveBuffer.Length == 0L)
				{
					Poll(0);
				}
				// The buffer length is a long, so it is clamped to the int range.
				return (int)Math.Min(receiveBuffer.Length, 2147483647L);
			}
		}

		public override bool Connected
		{
			get
			{
				return port.IsOpen;
			}
		}

		public override int TerminalWidth
		{
			get
			{
				return terminalWidth;
			}
		}

		public override int TerminalHeight
		{
			get
			{
				return terminalHeight;
			}
		}

		public override ShellChannelState GetConnectionState()
		{
			if (port.IsOpen)
			{
				return (ShellChannelState)1;
			}
			return (ShellChannelState)0;
		}

		public override PollResult Poll(int microSeconds)
		{
			// Buffered data is reported before the port state is checked, so bytes received before
			// a close can still be read.
			if (receiveBuffer.Length > 0)
			{
				return (PollResult)1;
			}
			if (!port.IsOpen)
			{
				return (PollResult)2;
			}
			// A read begun by an earlier poll that timed out is reused rather than replaced, so
			// its bytes are not lost.
			if (pendingRead == null)
			{
				pendingRead = port.BaseStream.BeginRead(readBuffer, 0, readBuffer.Length, null, null);
			}
			// Converts microseconds to milliseconds, e.g. 5000 becomes 5, though 500 becomes 0 and
			// does not wait; zero and negative values pass through, so -1 waits indefinitely.
			int timeout = ((microSeconds > 0) ? (microSeconds / 1000) : microSeconds);
			if (pendingRead.AsyncWaitHandle.WaitOne(timeout))
			{
				try
				{
					int bytesRead = port.BaseStream.EndRead(pendingRead);
					fnevu((LogLevel)20, "Received {0} byte(s) of data.", bytesRead);
					LogData((LogLevel)10, "Received data: ", readBuffer, 0, bytesRead);
					// A zero-byte read reports closed (2) if the port has shut, otherwise no data
					// (0), sleeping 1 ms first when a positive timeout was given.
					if (bytesRead <= 0)
					{
						if (!port.IsOpen)
						{
							return (PollResult)2;
						}
						if (timeout > 0)
						{
							Thread.Sleep(1);
						}
						return (PollResult)0;
					}
					receiveBuffer.Write(readBuffer, 0, bytesRead);
					return (PollResult)1;
				}
				finally
				{
					// Cleared even when EndRead throws, so the next poll starts a new read.
					pendingRead = null;
				}
			}
			return (PollResult)0;
		}

		public override int Send(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
			{
				throw new ArgumentNullException("buffer");
			}
			if (count < 0)
			{
				throw new ArgumentOutOfRangeException("count");
			}
			if (offset < 0)
			{
				throw new ArgumentOutOfRangeException("offset");
			}
			if (offset + count > buffer.Length)
			{
				throw new ArgumentException("The sum of offset and count is larger than the buffer length.");
			}
			if (count == 0)
			{
				return 0;
			}
			// Writes synchronously and reports the full count as sent.
			port.BaseStream.Write(buffer, offset, count);
			fnevu((LogLevel)20, "Sent {0} byte(s) of data.", count);
			LogData((LogLevel)10, "Sent data: ", buffer, offset, count);
			return count;
		}

		public override int Receive(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
			{
				throw new ArgumentNullException("buffer");
			}
			if (count < 0)
			{
				throw new ArgumentOutOfRangeException("count");
			}
			if (offset < 0)
			{
				throw new ArgumentOutOfRangeException("offset");
			}
			if (offset + count > buffer.Length)
			{
				throw new ArgumentException("The sum of offset and count is larger than the buffer length.");
			}
			if (count == 0)
			{
				return 0;
			}
			// With nothing buffered, waits without limit for a read and returns 0 if the port has
			// closed.
			if (receiveBuffer.Length == 0L && Poll(-1) == (PollResult)2)
			{
				return 0;
			}
			return receiveBuffer.Read(buffer, offset, count);
		}

		public override void SetTerminalSize(int width, int height)
		{
			// Only stores the size; nothing is sent over the port.
			terminalWidth = width;
			terminalHeight = height;
		}

		public override void Close()
		{
			port.Close();
		}

		internal void LogData(LogLevel level, string message, byte[] data, int offset, int count)
		{
			ILogWriter iLogWriter = channelFactory.LogWriter;
			// Raw bytes are logged only when a writer is set and the level reaches the writer's
			// threshold.
			if (iLogWriter != null && level >= iLogWriter.Level)
			{
				iLogWriter.Write(level, typeof(System.IO.Ports.SerialPort), instanceId, "Info", message, data, offset, count);
			}
		}

		internal override void fnevu(LogLevel level, string format, params object[] args)
		{
			ILogWriter iLogWriter = channelFactory.LogWriter;
			if (iLogWriter == null || level < iLogWriter.Level)
			{
				return;
			}
			string message;
			// Without arguments the format text is logged verbatim, so braces in it are not
			// treated as placeholders.
			if (args == null || args.Length == 0)
			{
				message = format;
			}
			else
			{
				message = nedve.thobh(format, args);
			}
			iLogWriter.Write(level, typeof(System.IO.Ports.SerialPort), instanceId, "Info", message);
		}
	}
}
