/*
 * Runs a caller-supplied function as a command, giving it the arguments and an SshConsole built
 * from the user and service. It then turns the function's return value, or any exception it
 * throws, into an exit code passed to upuvo. The three properties expose streams from the base
 * class.
 */
using System;
using System.IO;
using Rebex.Net.Servers;

namespace xaaom
{
	/// <summary>
	/// Shell command (runs in thread).
	/// </summary>
	class atiiz : jyrdz
	{
		private readonly string name;
		private readonly string[] arguments;
		private readonly string serviceValue;
		private readonly xwcpb serviceSetting;

		private string errorMessage;
		private int exitCode;

		private SshConsole console;

		private Func<string[], SshConsole, int> commandFunc;

		/// <summary>
		/// Creates an instance of the command.
		/// </summary>
		public atiiz(ServerUser user, mitdg service, string name, string[] args, Func<string[], SshConsole, int> func)
			: base(service)
		{
			this.name = name;
			arguments = args;
			commandFunc = func;

			serviceValue = service.pmgqk;
			serviceSetting = service.uixnm;

			// create shell
			console = new SshConsole(this, user, service.zkjzp, serviceValue);
		}

		protected override void iknws()
		{
			try
			{
				// execute the command
				exitCode = commandFunc(arguments, console);
			}
			catch (Exception ex)
			{
				// Trailing spaces, newlines and dots are trimmed so the text ends right after the
				// exception message.
				errorMessage = "error in `" + name + "': " + ex.Message.TrimEnd(new char[] { ' ', '\n', '.' });
				exitCode = 127;
			}

			// print message
			if (errorMessage != null)
			{
				tkvhv("{0}: {1}", new object[] { name, errorMessage });
				// Ensures a nonzero exit code whenever an error message was printed.
				if (exitCode == 0)
					exitCode = 127;
			}

			// send result
			upuvo(exitCode);
		}

		public Stream fouqk
		{
			get
			{
				return dgykl;
			}
		}

		public Stream buiyn
		{
			get
			{
				return jiqrg;
			}
		}

		public Stream shylk
		{
			get
			{
				return efbxf;
			}
		}
	}
}
