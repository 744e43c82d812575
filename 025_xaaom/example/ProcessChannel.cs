using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Rebex.TerminalEmulation;

namespace Rebex.Samples
{
	/// <summary>
	/// A shell channel of the example's own: a program run on a pseudo-terminal by socat, its output read
	/// by a thread. Any ShellChannel can be bound to the control this way. (Mono's SerialPort cannot open
	/// a pseudo-terminal: it sets the DTR line, which a pty refuses.)
	/// </summary>
	internal sealed class ProcessChannel : ShellChannel, IShellChannelFactory
	{
		private readonly Process process;
		private readonly Queue<byte> received = new Queue<byte>();
		private bool ended;

		public ProcessChannel(string command)
		{
			var info = new ProcessStartInfo("socat", "- EXEC:\"" + command + "\",pty,stderr,setsid,ctty,sane");
			info.RedirectStandardInput = true;
			info.RedirectStandardOutput = true;
			info.UseShellExecute = false;
			info.EnvironmentVariables["TERM"] = "xterm";
			process = Process.Start(info);
			var reader = new Thread(ReadLoop);
			reader.IsBackground = true;
			reader.Start();
		}

		public ShellChannel CreateShellChannel(TerminalOptions options, int columns, int rows)
		{
			return this;
		}

		private void ReadLoop()
		{
			var buffer = new byte[4096];
			var stream = process.StandardOutput.BaseStream;
			while (true)
			{
				int n = stream.Read(buffer, 0, buffer.Length);
				lock (received)
				{
					if (n <= 0)
						ended = true;
					for (int i = 0; i < n; i++)
						received.Enqueue(buffer[i]);
					Monitor.PulseAll(received);
					if (n <= 0)
						return;
				}
			}
		}

		public override ShellChannelOptions Options
		{
			get { return ShellChannelOptions.Shell | ShellChannelOptions.Terminal; }
		}

		public override int Available
		{
			get { lock (received) return received.Count; }
		}

		public override bool Connected
		{
			get { lock (received) return !ended || received.Count > 0; }
		}

		public override int TerminalWidth
		{
			get { return 80; }
		}

		public override int TerminalHeight
		{
			get { return 25; }
		}

		public override ShellChannelState GetConnectionState()
		{
			return Connected ? ShellChannelState.Connected : ShellChannelState.NotConnected;
		}

		public override PollResult Poll(int microSeconds)
		{
			lock (received)
			{
				if (received.Count == 0 && !ended)
					Monitor.Wait(received, microSeconds < 0 ? Timeout.Infinite : microSeconds / 1000);
				if (received.Count > 0)
					return PollResult.DataAvailable;
				return ended ? PollResult.Closed : PollResult.NoData;
			}
		}

		public override int Send(byte[] buffer, int offset, int count)
		{
			process.StandardInput.BaseStream.Write(buffer, offset, count);
			process.StandardInput.BaseStream.Flush();
			return count;
		}

		public override int Receive(byte[] buffer, int offset, int count)
		{
			lock (received)
			{
				int n = 0;
				while (n < count && received.Count > 0)
					buffer[offset + n++] = received.Dequeue();
				return n;
			}
		}

		public override void SetTerminalSize(int width, int height)
		{
		}

		public override void Close()
		{
			if (!process.HasExited)
				process.Kill();
		}
	}
}
