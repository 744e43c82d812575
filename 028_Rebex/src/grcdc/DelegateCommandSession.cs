using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;

using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace grcdc
{
	/// <summary>
	/// Session which runs a command implemented by a delegate.
	/// </summary>
	internal class DelegateCommandSession : zvgra
	{
		// Instance of proccess manager.
		private readonly fccli manager;


		// Name of the proccess.
		private readonly string name;

		// Arguments of the proccess.
		private readonly string[] arguments;

		// Information about user.
		private readonly mpmla user;

		// Information about remote endpoint.
		private readonly string remoteEndPoint;

		// Transport context.
		private readonly phvhi transportContext;

		// Error message.
		private string errorMessage;

		// Return code.
		private int exitCode;

		// Object for sending command output.
		private apklh console;


		// Method which is invoked.
		private Func<string[], apklh, int> handler;



		/// <summary>
		/// Creates new session which runs the specified delegate.
		/// </summary>
		/// <param name="manager">Process manager.</param>
		/// <param name="name">Name of the command.</param>
		/// <param name="arguments">Arguments of the command.</param>
		/// <param name="handler">Delegate implementing the command.</param>
		public DelegateCommandSession(fccli manager, string name, string[] arguments, Func<string[], apklh, int> handler)
			: base(manager)
		{
			// The manager is kept as well as passed to the base, and its user, remote endpoint and
			// transport values are copied here once, when the session is built.
			this.manager = manager;
			this.name = name;
			this.arguments = arguments;
			this.user = manager.vtvdr;
			this.handler = handler;
			this.remoteEndPoint = manager.zxlpt;
			this.transportContext = manager.stxqn;
			// The console is built once and handed to every handler call, so the handler writes
			// its output through this session.
			this.console = new apklh(this, user, manager.foxmj, remoteEndPoint);
		}

		/// <summary>
		/// Runs the command.
		/// </summary>
		protected override void afqhx()
		{
			try
			{
				// Whatever the handler returns becomes the exit code, including zero.
				exitCode = handler(arguments, console);
			}
			catch (Exception ex)
			{
				// Trailing spaces, newlines and periods are trimmed from the exception text so the
				// message does not end in doubled punctuation.
				errorMessage = "An error occured while starting '" + name + "', error message: " + ex.Message.TrimEnd(' ', '\n', '.');
				// A handler that throws always ends with exit code 127.
				exitCode = 127;
			}

			// Any set error message is written to the client, framed by CRLF pairs, before the
			// exit code is reported.
			if (errorMessage != null)
			{
				vndnr("\r\n{0}: {1}\r\n", name, errorMessage);
				// An error with a zero exit code would look like success, so it is forced to 127.
				if (exitCode == 0)
				{
					exitCode = 127;
				}
			}

			// The exit code is reported last, after any error text has been written.
			krcft(exitCode);
		}


		//---Exposed properties------


		/// <summary>
		/// Returns input stream.
		/// </summary>
		public System.IO.Stream InputStream
		{
			get { return this.mcupz; }
		}

		/// <summary>
		/// Returns error stream.
		/// </summary>
		public System.IO.Stream ErrorStream
		{
			get { return this.xobzy; }
		}

		/// <summary>
		/// Returns output stream.
		/// </summary>
		public System.IO.Stream OutputStream
		{
			get { return this.xmuuf; }
		}
	}
}
