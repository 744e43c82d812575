using System;
using System.Linq;

using Rebex.Net;

namespace grcdc
{
	/// <summary>
    /// Provides data for the CommandReceived event.
    /// </summary>
	public class CommandReceivedEventArgs : EventArgs
	{
		private rspmx currentDirectory;
		private string commandName;
		private string[] arguments;
		private jcyzf parsedCommand;
		private Func<string[], apklh, int> handler;

		private csecb server;

		// Instance of managed exec.
		private sxjil exec;

		private string commandKey;
		private int exitCode;
		private bool responseWritten;


		//---Public properties-------


		/// <summary>
		/// Gets a string identifying the received command in lowercase.
		/// </summary>
		public string CommandKey
		{
			get { return commandKey; }
            private set { commandKey = value; }
		}

		/// <summary>
		/// Gets the server this session is associated with.
		/// </summary>
		public csecb Server
		{
			get { return server; }
		}

		/// <summary>
		/// Gets an URI indicating the current directory.
		/// </summary>
		public rspmx CurrentDirectory
		{
			get { return currentDirectory; }
		}

		/// <summary>
		/// Gets the name of received command.
		/// </summary>
		public string CommandName
		{
			get { return commandName; }
		}

		/// <summary>
		/// Gets arguments of received command.
		/// </summary>
		public string[] Arguments
		{
			get { return arguments; }
		}

        /// <summary>
        /// Gets parsed user command string (quoted arguments in one element).
        /// </summary>
        public string CommandLine
        {
            // This throws when the command was built without a parsed command, although Arguments
            // is still an empty array then.
            get { return parsedCommand.ltrtd; }
        }

		/// <summary>
		/// Gets or sets delegate to be executed when command is issued.
		/// </summary>
		public Func<string[], apklh, int> Handler
		{
			get { return handler; }
			set { handler = value; }
		}

        /// <summary>
        /// Gets or sets return code.
        /// </summary>
        public int ExitCode
        {
            get { return exitCode; }
            set { exitCode = value; }
        }

        /// <summary>
        /// Gets or sets if response was written.
        /// </summary>
        internal bool ResponseWritten
        {
            get { return responseWritten; }
            private set { responseWritten = value; }
        }


		/// <summary>
		/// Sends object to client.
		/// </summary>
		/// <param name="message"><see cref="Object"/> to be send.</param>
		public void SendObject(object message)
		{
			// The response is marked as written before sending, so it stays marked even when the
			// send throws.
			ResponseWritten = true;
			try
			{
				exec.aifmp(message);
			}
			catch (ObjectDisposedException)
			{
				// A disposed exec is reported as the console's own exception instead of
				// ObjectDisposedException.
				throw apklh.zikho();
			}
		}


		/// <summary>
		/// Sends log message to client.
		/// </summary>
		/// <param name="message">Message to be send.</param>
		public void SendLog(object message)
		{
			ResponseWritten = true;
			try
			{
				exec.qbqkp(message);
			}
			catch (ObjectDisposedException)
			{
				throw apklh.zikho();
			}
		}

		/// <summary>
		/// Sends string using response format.
		/// </summary>
		/// <param name="format">String that contains zero or more format items, or null.</param>
		/// <param name="args">Object array containing zero or more objects to format.</param>
		public void SendFormatted(string format, params object[] args)
		{
			ResponseWritten = true;
			try
			{
				exec.bjgxb(format, args);
			}
			catch (ObjectDisposedException)
			{
				throw apklh.zikho();
			}
		}


		/// <summary>
		/// Sends string using log format.
		/// </summary>
		/// <param name="format">String that contains zero or more format items, or null.</param>
		/// <param name="args">Object array containing zero or more objects to format.</param>
		public void SendLogFormatted(string format, params object[] args)
		{
			ResponseWritten = true;
			try
			{
				exec.vndnr(format, args);
			}
			catch (ObjectDisposedException)
			{
				throw apklh.zikho();
			}
		}


		/// <summary>
		/// Sends new line to client.
		/// </summary>
		public void SendNewLine()
		{
			ResponseWritten = true;
			try
			{
				exec.lmjbp();
			}
			catch (ObjectDisposedException)
			{
				throw apklh.zikho();
			}
		}


		//--- internal-------------------


		internal CommandReceivedEventArgs(rspmx currentDirectory, string commandName, jcyzf parsedCommand, csecb server, sxjil exec, string commandKey)
		{
			this.currentDirectory = currentDirectory;
			this.commandName = commandName;
			this.parsedCommand = parsedCommand;
			if (parsedCommand != null)
			{
				// The arguments are copied into a new array, so changes to it do not reach the
				// parsed command.
				this.arguments = parsedCommand.ndgxg.ToArray();
			}
			else
			{
				// A missing parsed command gives an empty argument array rather than null.
				this.arguments = new string[0];
			}
			this.server = server;
			this.exec = exec;
			this.commandKey = commandKey;
		}
	}
}
