using System;

namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// A channel to a remote shell or terminal (a Telnet or SSH session, a serial port). The
	/// terminal, the scripting and <see cref="Shell"/> send and receive through it; each transport
	/// derives from it. Written from its callers (030's Channel and Shell, 004, 017, 032).
	/// </summary>
	public abstract class ShellChannel : IDisposable
	{
		/// <summary>Gets the options of this channel.</summary>
		public abstract ShellChannelOptions Options { get; }

		/// <summary>Gets the number of bytes that can be received without blocking.</summary>
		public abstract int Available { get; }

		/// <summary>Gets a value indicating whether the channel is connected.</summary>
		public abstract bool Connected { get; }

		/// <summary>Gets the terminal width (columns) the channel announced.</summary>
		public abstract int TerminalWidth { get; }

		/// <summary>Gets the terminal height (rows) the channel announced.</summary>
		public abstract int TerminalHeight { get; }

		/// <summary>Gets the exit code of a remote command, or -1 when there is none.</summary>
		public virtual int ExitCode
		{
			get { return -1; }
		}

		/// <summary>Gets or sets whether extended data (stderr) is received as ordinary data.</summary>
		public virtual bool TreatExtendedDataAsNormal
		{
			get { return false; }
			set { }
		}

		/// <summary>Gets the state of the connection.</summary>
		public abstract ShellChannelState GetConnectionState();

		/// <summary>Waits up to the given time (microseconds; -1 waits indefinitely) for data.</summary>
		public abstract PollResult Poll(int microSeconds);

		/// <summary>Sends data; returns the number of bytes sent.</summary>
		public abstract int Send(byte[] buffer, int offset, int count);

		/// <summary>Receives data, blocking until some is available; 0 means the connection ended.</summary>
		public abstract int Receive(byte[] buffer, int offset, int count);

		/// <summary>Changes the terminal size.</summary>
		public abstract void SetTerminalSize(int width, int height);

		/// <summary>Sends a break; channels that have none do nothing.</summary>
		public virtual void SendBreak(int breakLength)
		{
		}

		/// <summary>Keeps the connection alive; channels that need nothing do nothing.</summary>
		public virtual void KeepAlive()
		{
		}

		/// <summary>Closes the channel.</summary>
		public abstract void Close();

		/// <summary>Closes the channel.</summary>
		public virtual void Dispose()
		{
			Close();
		}

		/// <summary>Writes a message to the channel's log; channels with a log writer override it.</summary>
		internal virtual void Log(LogLevel level, string format, params object[] args)
		{
		}
	}
}
