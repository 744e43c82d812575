/*
 * Runs a shell command delegate against an SshConsole built from the server's values, turning any
 * exception into a logged error and exit code 127 before passing the final code to HH.
 * NoFileSystem implements the file-system interface C and throws an access-denied error for most
 * operations, except that "/" reports as a directory and ZI returns a fixed description using '/'.
 */
using System;
using System.IO;
using Rebex.Commands;
using Rebex.IO;
using Rebex.Net.Protocols;

namespace Rebex.Net.Servers
{
	internal class ShellExecution : SCV
	{
		private readonly DCV server;
		private readonly string commandName;
		private readonly string[] commandArgs;
		private readonly OZV channel;
		private readonly string userName;
		private readonly Rebex.IO.C fs;
		private string errorMessage;
		private int exitCode;

		private SshConsole console;
		private ShellCommand command;

		public ShellExecution(DCV server, string name, string[] args, ShellCommand command) : base(server)
		{
			this.server = server;
			this.commandName = name;
			this.commandArgs = args;
			this.channel = server.EJ;
			this.command = command;
			this.userName = server.OJ;
			this.fs = server.NJ;


			console = new SshConsole(this, channel, userName);
		}

		protected override void GH()
		{
			try
			{
				// The delegate's return value becomes the exit code; if it throws, the catch below
				// sets errorMessage so the next block logs it.
				this.exitCode = command(commandArgs, console);
			}
			catch (Exception ex)
			{
				// Trailing dots, spaces and newlines are trimmed, so an exception message "Not
				// found." for command ls becomes "error in `ls': Not found".
				errorMessage = "error in `" + commandName + "': " + ex.Message.TrimEnd('.', ' ', '\n');
				this.exitCode = 127;
			}

			if (errorMessage != null)
			{
				MJ("{0}: {1}", new object[] { commandName, errorMessage });
				if (exitCode == 0)
					exitCode = 127;
			}

			HH(exitCode);
		}

		/// <summary>
		/// The new modifier republishes the base streams as public, so other code holding a
		/// ShellExecution can read them.
		/// </summary>
		public new Stream PH { get { return base.PH; } }

		public new Stream TH { get { return base.TH; } }

		public new Stream CH { get { return base.CH; } }
	}

	internal class NoFileSystem : Rebex.IO.C
	{
		public NoFileSystem()
		{
		}

		Rebex.IO.GH Rebex.IO.C.JI(string path, string mode)
		{
			throw NotAuthorizedError();
		}

		Rebex.IO.L Rebex.IO.C.HI(string path, Rebex.IO.PH depth, Rebex.IO.TH methods)
		{
			throw NotAuthorizedError();
		}

		void Rebex.IO.C.VI(string path)
		{
			throw NotAuthorizedError();
		}

		void Rebex.IO.C.PI(string path)
		{
			throw NotAuthorizedError();
		}

		void Rebex.IO.C.TI(string path)
		{
			throw NotAuthorizedError();
		}

		Rebex.IO.SH Rebex.IO.C.CI(string path)
		{
			// Only the exact string "/" matches, and it is described as a directory named "."; any
			// other path, even "//", is refused.
			if (path == "/")
				return new Rebex.IO.SH(Rebex.IO.DH.Directory, null, ".", null, null, null, null);

			throw NotAuthorizedError();
		}

		void Rebex.IO.C.DI(string path, Rebex.IO.SH attributes)
		{
			throw NotAuthorizedError();
		}

		void Rebex.IO.C.KI(string sourcePath, string destPath)
		{
			throw NotAuthorizedError();
		}

		void Rebex.IO.C.UI(string sourcePath, string destPath)
		{
			throw NotAuthorizedError();
		}

		Rebex.IO.WH Rebex.IO.C.ZI()
		{
			return new Rebex.IO.WH('/', '/', '/', true, new char[0]);
		}

		/// <summary>
		/// Each refused member throws this XH rather than returning null, so callers always get an
		/// exception.
		/// </summary>
		private static Exception NotAuthorizedError()
		{
			return new Rebex.IO.XH(Rebex.IO.LH.UE, "Access denied.");
		}

		private static Exception InvalidHandle()
		{
			return new Rebex.IO.XH(Rebex.IO.LH.ME, "Invalid handle.");
		}
	}
}
