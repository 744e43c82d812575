/*
 * Runs one named console command over an SSH channel. The constructor takes the terminal, encoding
 * and file system from the channel and builds an SshConsole around them. tuaxp then calls the
 * handler with the arguments and uses its return value as the exit code. If the handler throws,
 * the exception becomes an error message that is formatted through uwkfx with exit code 127. In
 * both cases the final code is passed to kakzl.
 */
using System;
using System.Net.Sockets;
using System.IO;
using Rebex;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Servers;

namespace aymjo
{
	internal class SshConsoleCommandRunner : ucbxk
	{
		private readonly jerjl channel;

		private readonly string commandName;

		private readonly string[] arguments;

		private readonly aqixt terminal;

		private readonly string encodingName;

		private readonly jpgys fileSystem;

		private string errorMessage;

		private int exitCode;

		private SshConsole console;

		private Func<string[], SshConsole, int> handler;

		public Stream InputStream
		{
			get
			{
				return this.xhcql;
			}
		}

		public Stream OutputStream
		{
			get
			{
				return this.hytiy;
			}
		}

		public Stream ErrorStream
		{
			get
			{
				return this.vlclt;
			}
		}

		public SshConsoleCommandRunner(jerjl channel, string commandName, string[] arguments, Func<string[], SshConsole, int> handler) : base(channel)
		{
			this.channel = channel;
			this.commandName = commandName;
			this.arguments = arguments;
			this.terminal = channel.kyzrd;
			this.handler = handler;
			this.encodingName = channel.lqeba;
			this.fileSystem = channel.apdyz;
			this.console = new SshConsole(this, this.terminal, channel.snfyg, this.encodingName);
		}

		protected override void tuaxp()
		{
			try
			{
				this.exitCode = this.handler(this.arguments, this.console);
			}
			catch (Exception ex)
			{
				// Trailing spaces, newlines and periods are trimmed, so "File not found.\n"
				// becomes "error in `cmd': File not found".
				this.errorMessage = "error in `" + this.commandName + "': " + ex.Message.TrimEnd(new char[]
				{
					' ',
					'\n',
					'.'
				});
				this.exitCode = 127;
			}
			if (this.errorMessage != null)
			{
				// The command name appears twice in the output: for a command named ls the text
				// reads "ls: error in `ls': ...".
				this.uwkfx("{0}: {1}", new object[]
				{
					this.commandName,
					this.errorMessage
				});
				if (this.exitCode == 0)
				{
					this.exitCode = 127;
				}
			}
			// This runs on both the success path and the failure path, so the exit code is always
			// reported.
			this.kakzl(this.exitCode);
		}
	}
}
