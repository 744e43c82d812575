using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Rebex.TerminalEmulation;
using Xunit;

namespace Tests.Part030;

/// <summary>
/// Shell (030's prompt-driven scripting over a ShellChannel) against a real bash on a pseudo-terminal
/// (Debian's socat runs it; its pty echoes and the shell prints its prompt as over a remote line).
/// </summary>
public class ShellTests
{
	/// <summary>The concrete shells derive from Shell (032's SshTerminalShell, 017's TelnetShell); this one takes any channel.</summary>
	private sealed class ChannelShell : Shell
	{
		public ChannelShell(ShellChannel channel) : base(channel) { }
	}

	/// <summary>A shell channel over a local process's standard streams (test helper).</summary>
	private sealed class ProcessChannel : ShellChannel
	{
		private readonly Process process;
		private readonly Queue<byte> received = new Queue<byte>();
		private bool ended;

		public ProcessChannel(string command)
		{
			var info = new ProcessStartInfo("socat", "- EXEC:\"" + command + "\",pty,stderr,setsid,ctty")
			{
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				UseShellExecute = false,
			};
			info.Environment["PS1"] = "ready$ ";
			info.Environment["TERM"] = "xterm";
			process = Process.Start(info);
			new Thread(ReadLoop) { IsBackground = true }.Start();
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
					if (n <= 0) { ended = true; Monitor.PulseAll(received); return; }
					for (int i = 0; i < n; i++) received.Enqueue(buffer[i]);
					Monitor.PulseAll(received);
				}
			}
		}

		public override ShellChannelOptions Options => ShellChannelOptions.Shell | ShellChannelOptions.Terminal;
		public override int Available { get { lock (received) return received.Count; } }
		public override bool Connected { get { lock (received) return !ended || received.Count > 0; } }
		public override int TerminalWidth => 80;
		public override int TerminalHeight => 24;
		public override ShellChannelState GetConnectionState() => Connected ? ShellChannelState.Connected : ShellChannelState.NotConnected;

		public override PollResult Poll(int microSeconds)
		{
			lock (received)
			{
				if (received.Count == 0 && !ended)
					Monitor.Wait(received, microSeconds < 0 ? Timeout.Infinite : microSeconds / 1000);
				if (received.Count > 0) return PollResult.DataAvailable;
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
			if (Poll(-1) == PollResult.Closed) return 0;
			lock (received)
			{
				int n = 0;
				while (n < count && received.Count > 0) buffer[offset + n++] = received.Dequeue();
				return n;
			}
		}

		public override void SetTerminalSize(int width, int height) { }

		public override void Close()
		{
			if (!process.HasExited) process.Kill(true);
		}
	}

	[Fact]
	public void SendsACommandAndReadsItsResponseUpToThePrompt()
	{
		var channel = new ProcessChannel("bash --norc --noprofile -i");
		var shell = new ChannelShell(channel);
		try
		{
			shell.Prompt = "ready$ ";
			shell.Timeout = 10000;
			shell.ReadAll(); // the first prompt
			shell.SendCommand("echo one; echo two");
			string response = shell.ReadAll();
			Assert.Equal("one\ntwo\n", response.Replace("\r", ""));
			Assert.Equal("ready$ ", shell.LastMatchedPrompt);
		}
		finally
		{
			shell.Close();
		}
	}

	[Fact]
	public void APromptThatNeverComesTimesOut()
	{
		var channel = new ProcessChannel("bash --norc --noprofile -i");
		var shell = new ChannelShell(channel);
		try
		{
			shell.Prompt = "regex:never-[0-9]+>";
			shell.Timeout = 1500;
			var ex = Assert.Throws<TerminalException>(() => shell.ReadAll());
			Assert.Equal(TerminalExceptionStatus.Timeout, ex.Status);
		}
		finally
		{
			shell.Close();
		}
	}
}
