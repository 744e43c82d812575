using System;
using Rebex.Commands;
using Rebex.IO;

namespace Rebex.Net.Servers
{
	/// <summary>
	/// Executes user-defined command.
	/// </summary>
	internal class APA : NNA
	{
		private readonly TNA _context;

		private readonly string _name;
		private readonly string[] _args;
		private readonly Protocols.HZA _server;

		private readonly string _currentPath;
		private readonly SPA _fs;
		private string _errorMessage;
		private int _ret = 0;

		private SshConsole _console;
		private Func<string[], SshConsole, int> _handler;

		/// <summary>
		/// Initializes new instance of <see cref="APA"/> class.
		/// </summary>
		/// <param name="context">Context of executing command. (optional)</param>
		/// <param name="name">Name of the program.</param>
		/// <param name="args">Command line arguments for the program.</param>
		/// <param name="d">User defined delegate.</param>
		public APA(TNA context, string name, string[] args, Func<string[], SshConsole, int> d)
			: base(context)
		{
			_context = context;
			_name = name;
			_args = args;
			_server = context.BF;

			_handler = d;

			_currentPath = context.KF;
			_fs = context.GF;
			// The console is created once, bound to the current path at construction.
			_console = new SshConsole(this, _server, _currentPath);
		}

		/// <summary>
		/// Main body of program.
		/// </summary>
		protected override void QF()
		{
			try
			{
				_ret = _handler(_args, _console);
			}
			catch (Exception ex)
			{
				_errorMessage = "error in `" + _name + "': " + ex.Message.TrimEnd(' ', '\n', '.');
				_ret = 127;
			}

			if (_errorMessage != null)
			{
				YF("{0}: {1}", _name, _errorMessage);
				if (_ret == 0)
				{
					_ret = 127;
				}
			}
			ZF(_ret);
		}
	}
}
