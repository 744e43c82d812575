/*
 * Wraps an SSH channel as a terminal shell channel. SshTerminalShell hands a new SshShellChannel
 * to the Shell base and exposes its known-shell detection. SshShellChannel passes reads, writes,
 * polling, terminal size and breaks to the underlying SshChannel, and passes keep-alives to the
 * SSH session, logging each send and receive through ssh.SM. A local closed flag is combined with
 * the channel state to report connectivity, but data still waiting in the channel keeps the
 * channel reported as connected.
 */
using System.Net.Sockets;

using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex.Net
{
	internal class SshTerminalShell : Shell
	{
		internal SshTerminalShell(Ssh ssh, SshChannel channel, ShellChannelOptions options) : base(new SshShellChannel(ssh, channel, options))
		{
		}

		internal void DetectShell()
		{
			base.DetectKnownShell();
		}
	}

	internal class SshShellChannel : ShellChannel
	{
		public const string DefaultTerminalType = "vt100";
		public const int DefaultColumns = 80;
		public const int DefaultRows = 25;
		private Ssh ssh;
		private SshSession session;
		private SshChannel channel;
		private bool closed;
		private readonly ShellChannelOptions options;
		private readonly TerminalOptions terminalOptions;

		internal SshShellChannel(Ssh ssh, SshChannel channel, ShellChannelOptions options) : this(ssh, channel, options, null)
		{
		}

		internal SshShellChannel(Ssh ssh, SshChannel channel, ShellChannelOptions options, TerminalOptions terminalOptions)
		{
			this.ssh = ssh;
			session = ssh.Session;
			this.channel = channel;
			this.options = options;
			this.terminalOptions = terminalOptions;
		}

		internal override TWJ IT
		{
			get
			{
				return TWJ.I;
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
				return channel.GetAvailable();
			}
		}

		public override bool Connected
		{
			get
			{
				// Buffered data counts as connected, so a caller can still drain output after the
				// remote side has closed the channel.
				if (channel.GetAvailable() > 0)
				{
					return true;
				}
				bool b;
				if (channel.State == SshChannelState.Connected)
				{
					b = !closed;
				}
				else
				{
					b = false;
				}
				return b;
			}
		}

		public override int ExitCode
		{
			get
			{
				SshChannelExitStatus exitStatus = channel.ExitStatus;
				// A channel without an exit status reports 0.
				return (exitStatus != null) ? (int)exitStatus.ExitCode : 0;
			}
		}

		public override int TerminalWidth
		{
			get
			{
				return channel.TerminalWidth;
			}
		}

		public override int TerminalHeight
		{
			get
			{
				return channel.TerminalHeight;
			}
		}

		public override TerminalEmulation.ShellChannelState GetConnectionState()
		{
			// Poll takes the same lock, so the availability check and the state check are
			// serialized with polling.
			lock (channel)
			{
				if (channel.GetAvailable() > 0)
				{
					return TerminalEmulation.ShellChannelState.Connected;
				}
				return (channel.State == SshChannelState.Connected && !closed) ? TerminalEmulation.ShellChannelState.Connected : TerminalEmulation.ShellChannelState.Disconnected;
			}
		}

		public override PollResult Poll(int microSeconds)
		{
			lock (channel)
			{
				// A read-ready channel with no available bytes means end of stream, so it is
				// reported as Closed rather than DataAvailable.
				if (!channel.Poll(microSeconds, SocketSelectMode.SelectRead))
				{
					return PollResult.NoData;
				}
				return (channel.Available > 0) ? PollResult.DataAvailable : PollResult.Closed;
			}
		}

		public override int Send(byte[] buffer, int offset, int count)
		{
			int num = channel.Send(buffer, offset, count);
			// Both log calls use num, the count the channel actually sent, not the requested
			// count.
			ssh.SM(LogLevel.Debug, "Info", "Sent {0} bytes of data.", num);
			ssh.SM(LogLevel.Verbose, "Info", "Sent data: ", buffer, offset, num);
			return num;
		}

		public override int Receive(byte[] buffer, int offset, int count)
		{
			int num = channel.Receive(buffer, offset, count);
			ssh.SM(LogLevel.Debug, "Info", "Received {0} bytes of data.", num);
			ssh.SM(LogLevel.Verbose, "Info", "Received data: ", buffer, offset, num);
			return num;
		}

		public override void SetTerminalSize(int width, int height)
		{
			channel.SetTerminalSize(width, height);
			ssh.SM(LogLevel.Debug, "Info", "Set terminal size to {0}x{1}.", width, height);
		}

		/// <summary>
		/// Single control bytes 3, 24 and 26 sent in place of a break when the terminal options
		/// select them.
		/// </summary>
		private static readonly byte[] CtrlC = new byte[] { 3 };
		private static readonly byte[] CtrlX = new byte[] { 24 };
		private static readonly byte[] CtrlZ = new byte[] { 26 };

		public override void SendBreak(int breakLength)
		{
			TerminalEmulation.BreakSequence sequence;
			// Without terminal options, BreakSequence.Default is used.
			if (terminalOptions == null)
			{
				sequence = TerminalEmulation.BreakSequence.Default;
			}
			else
			{
				sequence = terminalOptions.BreakSequence;
			}
			switch (sequence)
			{
				case TerminalEmulation.BreakSequence.CtrlC:
					Send(CtrlC, 0, CtrlC.Length);
					break;
				case TerminalEmulation.BreakSequence.CtrlX:
					Send(CtrlX, 0, CtrlX.Length);
					break;
				case TerminalEmulation.BreakSequence.CtrlZ:
					Send(CtrlZ, 0, CtrlZ.Length);
					break;
			// Any sequence other than the three control characters sends a channel break of
			// breakLength instead.
			default:
				channel.SendBreak(breakLength);
				break;
			}
		}

		public override void KeepAlive()
		{
			session.KeepAlive();
		}

		public override bool TreatExtendedDataAsNormal
		{
			get
			{
				return channel.ExtendedDataMode == SshChannelExtendedDataMode.TreatAsNormalData;
			}
			set
			{
				// Any extended data mode other than TreatAsNormalData reads back as false from the
				// getter.
				channel.ExtendedDataMode = (value ? SshChannelExtendedDataMode.TreatAsNormalData : SshChannelExtendedDataMode.Separate);
			}
		}

		/// <summary>
		/// Close and Dispose share the closed flag, so only the first of them to run acts on the
		/// channel.
		/// </summary>
		public override void Close()
		{
			if (closed)
			{
				return;
			}
			if (channel != null)
			{
				channel.Close();
			}
			closed = true;
		}

		/// <summary>
		/// Unlike Close, this shuts the channel down with Shutdown rather than Close.
		/// </summary>
		public override void Dispose()
		{
			if (closed)
			{
				return;
			}
			if (channel != null)
			{
				channel.Shutdown();
			}
			closed = true;
		}
	}
}
