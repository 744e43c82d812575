/*
 * Runs Rebex terminal emulation over a System.IO.Ports serial port and adds a small queue for
 * passing work between threads. Poll starts an asynchronous read on the port's base stream and
 * copies the bytes it gets into receiveBuffer. Available and Receive drain receiveBuffer and call
 * Poll only when it is empty, while Send writes straight to the stream. Poll starts a new read
 * only when pendingRead is null. ActionQueue lets any thread enqueue a delegate and wait on a
 * handle until some thread calls ProcessPending to run it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO.Ports;

using Rebex;
using Rebex.TerminalEmulation;

namespace mwksu
{
	internal class SerialPortShellChannel : ShellChannel
	{
		#region constructors

		/// <summary>
		/// The size -1 is replaced by the 80x24 defaults in the private constructor.
		/// </summary>
		internal SerialPortShellChannel(SerialPortChannel factory)
			: this(factory, ShellChannelOptions.Shell | ShellChannelOptions.Terminal, -1, -1)
		{
		}

		internal SerialPortShellChannel(SerialPortChannel factory, int width, int height)
			: this(factory, ShellChannelOptions.Shell | ShellChannelOptions.Terminal, width, height)
		{
		}

		private SerialPortShellChannel(SerialPortChannel factory, ShellChannelOptions flags, int width, int height)
		{
			// This per-instance id tags every log entry from this channel.
			instanceId = Interlocked.Increment(ref instanceCounter);

			channelFactory = factory;
			options = flags;

			// Only negative sizes fall back to the defaults: -1 becomes 80, but 0 stays 0.
			width = (width < 0) ? DefaultWidth : width;
			height = (height < 0) ? DefaultHeight : height;

			terminalWidth = width;
			terminalHeight = height;

			port = factory.Port;

			receiveBuffer = new fxcpl();
			// Each completed read lands here first and is then copied into receiveBuffer.
			readBuffer = new byte[4096];

			// Only UnauthorizedAccessException is retried, up to 10 attempts 100 ms apart, and the
			// tenth failure is rethrown. Any other exception propagates at once.
			if (port.IsOpen == false) for (int attempt = 1;;attempt++) 
			{
				try
				{
					port.Open();
					break;
				}
				catch (UnauthorizedAccessException)
				{
					Log(LogLevel.Debug, "Attempt {0} to open serial port failed.", attempt);
					if (attempt >= 10) throw;	
					Thread.Sleep(100);
				}
			}
		}

		#endregion

		#region Members

		public const int DefaultWidth = 80;
		public const int DefaultHeight = 24;
		private static int instanceCounter;

		private readonly ShellChannelOptions options;
		private readonly SerialPortChannel channelFactory;
		private int terminalWidth;
		private int terminalHeight;
		private int instanceId;
		private SerialPort port;
		private fxcpl receiveBuffer;
		private byte[] readBuffer;
		/// <summary>
		/// A read that has not finished when Poll times out stays here, so the next Poll waits on
		/// the same read instead of starting a second one.
		/// </summary>
		private IAsyncResult pendingRead;

		#endregion

		#region Properties

		public override ShellChannelOptions Options
		{
			get { return options; }
		}

		public override int Available
		{
			get
			{
				// Polling with 0 waits for no time, so Available never blocks.
				if (receiveBuffer.Length == 0)
				{
					Poll(0);
				}

				return (int)Math.Min(receiveBuffer.Length, int.MaxValue);
			}
		}
		public override bool Connected
		{
			get { return port.IsOpen; }
		}
		public override int TerminalWidth
		{
			get { return terminalWidth; }
		}
		public override int TerminalHeight
		{
			get { return terminalHeight; }
		}

		#endregion

		#region Methods

		public override ShellChannelState GetConnectionState()
		{
			return port.IsOpen ? ShellChannelState.Connected : ShellChannelState.NotConnected;
		}

		public override PollResult Poll(int microSeconds)
		{
			long buffered = receiveBuffer.Length;

			// Every path inside the loop returns, so the body runs at most once. Data already
			// buffered skips straight to DataAvailable.
			while (buffered <= 0)
			{
				if (port.IsOpen == false)
					return PollResult.Closed;

				if (pendingRead == null)
					pendingRead = port.BaseStream.BeginRead(readBuffer, 0, readBuffer.Length, null, null);

				// Converts microseconds to milliseconds, so 2500 becomes 2 and 500 becomes 0 (no
				// wait). A negative value such as -1 passes through unchanged, and WaitOne treats
				// -1 as an infinite wait.
				int timeout = (microSeconds > 0) ? (microSeconds / 1000) : microSeconds;
				bool signaled = pendingRead.AsyncWaitHandle.WaitOne(timeout);

				// On a timeout the read stays pending for the next call.
				if (signaled == false)
					return PollResult.NoData;

				try
				{
					int read = port.BaseStream.EndRead(pendingRead);
					Log(LogLevel.Debug, "Received {0} byte(s) of data.", read);
					LogData(LogLevel.Verbose, "Received data: ", readBuffer, 0, read);

					// A zero-byte read reports Closed if the port has shut, otherwise NoData. When
					// a positive timeout was given, it first pauses 1 ms so callers polling in a
					// loop do not spin.
					if (read <= 0)
					{
						if (port.IsOpen == false)
						    return PollResult.Closed;

						if(timeout > 0)
							Thread.Sleep(1);
						return PollResult.NoData;
					}
					receiveBuffer.Write(readBuffer, 0, read);
					return PollResult.DataAvailable;
				}
				finally
				{
					// The read is cleared whether EndRead succeeds or throws, so the next Poll
					// begins a fresh read.
					pendingRead = null;
				}
			}

			return PollResult.DataAvailable;
		}

		public override int Send(byte[] buffer, int offset, int count)
		{
			if (buffer == null) throw new ArgumentNullException("buffer");
			if (count < 0) throw new ArgumentOutOfRangeException("count");
			if (offset < 0) throw new ArgumentOutOfRangeException("offset");
			if (offset + count > buffer.Length)
				throw new ArgumentException("The sum of offset and count is larger than the buffer length.");

			if (count == 0)
				return 0;

			port.BaseStream.Write(buffer, offset, count);
			Log(LogLevel.Debug, "Sent {0} byte(s) of data.", count);
			LogData(LogLevel.Verbose, "Sent data: ", buffer, offset, count);

			return count;
		}

		public override int Receive(byte[] buffer, int offset, int count)
		{			
			if (buffer == null) throw new ArgumentNullException("buffer");
			if (count < 0) throw new ArgumentOutOfRangeException("count");
			if (offset < 0) throw new ArgumentOutOfRangeException("offset");
			if (offset + count > buffer.Length)
				throw new ArgumentException("The sum of offset and count is larger than the buffer length.");

			if (count == 0)
				return 0;

			
			if (receiveBuffer.Length == 0)
			{
				// Waits indefinitely for data and returns 0 when the port has closed.
				if (Poll(-1) == PollResult.Closed)
					return 0;
			}

			return receiveBuffer.Read(buffer, offset, count);
		}

		public override void SetTerminalSize(int width, int height)
		{
			terminalWidth = width;
			terminalHeight = height;
		}

		public override void Close()
		{
			port.Close();
		}

		#endregion

		#region Hidden

		internal void LogData(LogLevel level, string message, byte[] data, int offset, int count)
		{
			ILogWriter writer = channelFactory.LogWriter;
			// An entry is written only if its level is numerically at least the writer's level.
			if (writer != null && (int)writer.Level <= (int)level)
			{
				writer.Write(level, typeof(SerialPort), instanceId, "Info", message, data, offset, count);
			}
		}

		internal void Log(LogLevel level, string message, params object[] args)
		{
			ILogWriter writer = channelFactory.LogWriter;
			if (writer != null && (int)writer.Level <= (int)level)
			{
				// Arguments are applied only when some are given.
				string text = (args != null && args.Length > 0) ? lzuqt.rydcn(message, args) : message;
				writer.Write(level, typeof(SerialPort), instanceId, "Info", text);
			}
		}

		#endregion
	}

	internal class ActionQueue
	{
		/// <summary>
		/// Pairs a delegate with an event that is signalled once the delegate has run.
		/// </summary>
		class QueuedAction
		{
			readonly System.Action action;
			readonly ManualResetEvent completed;

			public QueuedAction(Action action)
			{
				this.action = action;
				completed = new ManualResetEvent(false);
			}

			public void Run()
			{
				try
				{
					action();
				}
				finally
				{
					// Set in finally, so waiters are released even when the action throws. The
					// exception still leaves ProcessPending, and the items behind it stay queued.
					completed.Set();
				}
			}

			public WaitHandle Completed
			{
				get { return completed; }
			}
		}
		readonly Queue<QueuedAction> queue;
		
		public ActionQueue()
		{
			queue = new Queue<QueuedAction>();
		}

		public void ProcessPending()
		{
			while (true)
			{
				QueuedAction item;
				// The lock covers only the dequeue, so an action can enqueue more work, and that
				// work is run in the same loop.
				lock (queue)
				{
					if (queue.Count == 0)
						return;

					item = queue.Dequeue();
				}

				item.Run();
			}
		}

		/// <summary>
		/// Nothing is run here. A thread that waits on the returned handle before anyone calls
		/// ProcessPending will block until some thread does.
		/// </summary>
		public WaitHandle Enqueue(System.Action action)
		{
			QueuedAction item;
			lock (queue)
			{
				item = new QueuedAction(action);
				queue.Enqueue(item);
			}
			return item.Completed;
		}
	}
}
