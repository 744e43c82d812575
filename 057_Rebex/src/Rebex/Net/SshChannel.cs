// Written from its callers (055's Sftp: RequestSubsystem on the session channel, the throttled channel's Send and
// Receive; 057's SshChannelSocket: Session, Available): the readable copy 029's SshChannel.cs rests on the client
// session whose protocol keywords are hidden strings (left out), so this channel hands on to 028's channel GEA,
// which sends the shell, exec and subsystem requests and the window adjustments.
using System;
using System.Threading;
using Rebex.Net.Protocols.Ssh;

namespace Rebex.Net
{
	/// <summary>
	/// State of an SSH channel.
	/// </summary>
	public enum SshChannelState
	{
		Open,
		Closed,
	}

	/// <summary>
	/// The exit status of the command or shell a channel ran (032's shell channel reads it).
	/// </summary>
	public class SshChannelExitStatus
	{
		internal SshChannelExitStatus(int exitCode)
		{
			ExitCode = exitCode;
		}

		public int ExitCode { get; private set; }
	}

	/// <summary>
	/// Tells that data came on a channel (Length bytes of the stream TypeCode, 0 for the normal data); a Length of 0
	/// tells that the channel has ended. Raised when the channel's ExtendedDataMode is RaiseEvents (032's tunnels).
	/// </summary>
	public class SshExtendedDataReceivedEventArgs : EventArgs
	{
		internal SshExtendedDataReceivedEventArgs(int typeCode, int length)
		{
			TypeCode = typeCode;
			Length = length;
		}

		public int TypeCode { get; private set; }

		public int Length { get; private set; }
	}

	/// <summary>
	/// Represents an SSH session channel on the client side.
	/// </summary>
	public class SshChannel : IDisposable
	{
		private const int WindowSize = 1024 * 1024;

		private readonly SshSession session;
		private readonly XEA channel;
		private readonly object syncRoot = new object();
		private readonly ManualResetEvent started = new ManualResetEvent(false);
		private readonly ManualResetEvent changed = new ManualResetEvent(false);
		private byte[] buffer = new byte[4096];
		private int buffered;
		private bool eof;
		private bool closed;

		internal SshChannel(SshSession session, XEA channel)
		{
			this.session = session;
			this.channel = channel;
		}

		/// <summary>
		/// Gets the session of the channel.
		/// </summary>
		public SshSession Session
		{
			get { return session; }
		}

		/// <summary>
		/// Gets the number of received bytes not read yet.
		/// </summary>
		public int Available
		{
			get
			{
				lock (syncRoot)
				{
					return buffered;
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether the channel is open.
		/// </summary>
		public bool Connected
		{
			get
			{
				lock (syncRoot)
				{
					return !closed && session.IsConnected;
				}
			}
		}

		/// <summary>
		/// Gets the state of the channel (008's ScpChannel and 032's SshShellChannel read it).
		/// </summary>
		public SshChannelState State
		{
			get
			{
				lock (syncRoot)
				{
					return closed ? SshChannelState.Closed : SshChannelState.Open;
				}
			}
		}

		/// <summary>
		/// Gets the exit status the server sent for the channel's command or shell (null while none came).
		/// </summary>
		public SshChannelExitStatus ExitStatus
		{
			get
			{
				// the server sends the exit status after the end of the data and before the close: after the end
				// of the data, wait for the one or the other
				for (int start = Environment.TickCount; !((GEA)channel).ExitStatus.HasValue && eof && !closed && session.IsConnected && Environment.TickCount - start < 5000; )
					Thread.Sleep(10);
				int? code = ((GEA)channel).ExitStatus;
				return code.HasValue ? new SshChannelExitStatus(code.Value) : null;
			}
		}

		/// <summary>
		/// Gets or sets what is done with extended data (stderr). 028's channel hands it on with the normal data,
		/// so Normal is what the channel does.
		/// </summary>
		public SshChannelExtendedDataMode ExtendedDataMode { get; set; } = SshChannelExtendedDataMode.Normal;

		/// <summary>
		/// Raised as data comes when ExtendedDataMode is RaiseEvents (the data is read with Receive).
		/// </summary>
		public event EventHandler<SshExtendedDataReceivedEventArgs> ExtendedDataReceived;

		private void OnDataReceived(int length)
		{
			EventHandler<SshExtendedDataReceivedEventArgs> handler = ExtendedDataReceived;
			if (handler != null && (ExtendedDataMode & SshChannelExtendedDataMode.RaiseEvents) != 0)
				handler(this, new SshExtendedDataReceivedEventArgs(0, length));
		}

		/// <summary>
		/// Starts a "direct-tcpip" channel: it carries data at once, with no request.
		/// </summary>
		internal void StartTcpIp()
		{
			if (!((GEA)channel).GF(new Handler(this, "direct-tcpip")))
				throw new SshException(SshExceptionStatus.OperationFailure, SshStrings.ChannelRequestFailed);
			session.Wait(started);
		}

		/// <summary>
		/// Waits up to the given time for the channel to become readable (data, end of file or close).
		/// </summary>
		public bool Poll(int microSeconds, SocketSelectMode mode)
		{
			if (mode != SocketSelectMode.SelectRead)
				throw new NotSupportedException();
			int ms = microSeconds < 0 ? Timeout.Infinite : microSeconds / 1000;
			WaitHandle.WaitAny(new WaitHandle[] { changed, session.Closed }, ms);
			lock (syncRoot)
			{
				return buffered > 0 || eof || closed || !session.IsConnected;
			}
		}

		/// <summary>
		/// Gets the terminal size; the channel requests no pseudo-terminal (028's client channel sends no pty-req), so 0.
		/// </summary>
		public int TerminalWidth
		{
			get { return 0; }
		}

		public int TerminalHeight
		{
			get { return 0; }
		}

		/// <summary>
		/// Not supported: 028's client channel sends neither window-change nor break requests.
		/// </summary>
		public void SetTerminalSize(int width, int height)
		{
			throw new NotSupportedException("The channel has no pseudo-terminal.");
		}

		public void SendBreak(int breakLength)
		{
			throw new NotSupportedException("Break requests are not supported.");
		}

		/// <summary>
		/// Starts the named subsystem (such as "sftp") on the channel.
		/// </summary>
		public void RequestSubsystem(string subsystem)
		{
			if (subsystem == null)
				throw new ArgumentNullException("subsystem");
			Start(subsystem, null);
		}

		/// <summary>
		/// Runs a command on the server; its output is read from the channel.
		/// </summary>
		public void RequestExec(string command)
		{
			if (command == null)
				throw new ArgumentNullException("command");
			Start("exec", command);
		}

		/// <summary>
		/// Starts the user's shell on the channel.
		/// </summary>
		public void RequestShell()
		{
			Start(null, null);
		}

		private void Start(string name, string context)
		{
			channel.TD(new Handler(this, name), context);
			session.Wait(started);
			lock (syncRoot)
			{
				if (closed && buffered == 0 && !eof)
					throw new SshException(SshExceptionStatus.OperationFailure, SshStrings.ChannelRequestFailed);
			}
		}

		/// <summary>
		/// Sends data, waiting while the server's window is full.
		/// </summary>
		public int Send(byte[] buffer, int offset, int count)
		{
			int total = count;
			int start = Environment.TickCount;
			while (count > 0)
			{
				lock (syncRoot)
				{
					if (closed)
						throw new SshException(SshExceptionStatus.ConnectionClosed, SshStrings.ChannelClosed);
				}
				int sent = channel.XD(buffer, offset, count);
				offset += sent;
				count -= sent;
				if (sent > 0)
				{
					start = Environment.TickCount;
				}
				else if (count > 0)
				{
					if (Environment.TickCount - start > session.Timeout)
						throw new SshException(SshExceptionStatus.Timeout, SshStrings.Timeout);
					if (session.Closed.WaitOne(10))
						throw new SshException(SshExceptionStatus.ConnectionClosed, SshStrings.ConnectionClosed);
				}
			}
			return total;
		}

		/// <summary>
		/// Receives data; returns 0 once the server has sent end of file or closed the channel.
		/// </summary>
		public int Receive(byte[] buffer, int offset, int count)
		{
			int start = Environment.TickCount;
			while (true)
			{
				int n = 0;
				lock (syncRoot)
				{
					if (buffered > 0)
					{
						n = Math.Min(count, buffered);
						Array.Copy(this.buffer, 0, buffer, offset, n);
						buffered -= n;
						Array.Copy(this.buffer, n, this.buffer, 0, buffered);
						if (buffered == 0 && !eof && !closed)
							changed.Reset();
					}
					else if (eof || closed)
					{
						return 0;
					}
				}
				if (n > 0)
				{
					// the window is topped up outside the lock: GEA calls back into the handler under its own lock
					channel.BD();
					return n;
				}
				int left = session.Timeout - (Environment.TickCount - start);
				if (left <= 0)
					throw new SshException(SshExceptionStatus.Timeout, SshStrings.Timeout);
				if (WaitHandle.WaitAny(new WaitHandle[] { changed, session.Closed }, left) == 1)
				{
					lock (syncRoot)
					{
						if (buffered == 0)
							return 0;
					}
				}
			}
		}

		/// <summary>
		/// Tells the server that no more data will be sent.
		/// </summary>
		public void SendEof()
		{
			channel.GD();
		}

		/// <summary>
		/// Closes the channel.
		/// </summary>
		public void Close()
		{
			channel.LD(null);
		}

		/// <summary>
		/// Closes the channel (the SCP and shell channels call it when they are done).
		/// </summary>
		public void Shutdown()
		{
			Close();
		}

		public void Dispose()
		{
			Close();
		}

		/// <summary>
		/// Receives what GEA hands to the handler of the channel: start, data, end of file and close.
		/// </summary>
		private class Handler : BZA
		{
			private readonly SshChannel owner;
			private readonly string name;

			public Handler(SshChannel owner, string name)
			{
				this.owner = owner;
				this.name = name;
			}

			string BZA.TF
			{
				get { return name; }
			}

			int BZA.WF
			{
				get
				{
					lock (owner.syncRoot)
					{
						return WindowSize - owner.buffered;
					}
				}
			}

			void BZA.JF(string terminal, int columns, int rows)
			{
			}

			void BZA.QF(UEA channel, string context)
			{
			}

			void BZA.NF()
			{
				owner.started.Set();
			}

			void BZA.PF(byte[] data, int offset, int length)
			{
				lock (owner.syncRoot)
				{
					if (owner.buffered + length > owner.buffer.Length)
						Array.Resize(ref owner.buffer, Math.Max(owner.buffer.Length * 2, owner.buffered + length));
					Array.Copy(data, offset, owner.buffer, owner.buffered, length);
					owner.buffered += length;
					owner.changed.Set();
				}
				owner.OnDataReceived(length);
			}

			void BZA.ZF()
			{
				lock (owner.syncRoot)
				{
					owner.eof = true;
					owner.changed.Set();
				}
				owner.OnDataReceived(0);
			}

			void BZA.EF()
			{
				lock (owner.syncRoot)
				{
					owner.closed = true;
					owner.changed.Set();
				}
				owner.started.Set();
				owner.OnDataReceived(0);
			}
		}
	}
}
