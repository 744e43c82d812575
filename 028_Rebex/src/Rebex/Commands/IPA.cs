/*
 * Runs the interactive shell. It shows a welcome message and prompt, reads lines with backslash
 * continuation, and passes each line to RunCommands, which splits it on unquoted semicolons and
 * runs each command. Every command is offered first to _server.N; only when that declines does the
 * built-in table apply, where file commands go to ENA, scp and rcp to ZNA, and the rest are
 * answered inline. Child executors run through _context.HF, and each command's exit code is stored
 * in the "?" variable. Arguments given to the constructor run once as a command line, without a
 * prompt.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Rebex.IO;
using Rebex.Net.Protocols;

namespace Rebex.Commands
{
	/// <summary>
	/// Process commands from input (user stream, commands).
	/// </summary>
	internal class IPA : NNA
	{
		private readonly TNA _context;

		private readonly string _args;
		private readonly Net.Protocols.HZA _server;

		private readonly SPA _fs;
		private readonly string _hostname;
		private readonly string _systemName;
		private readonly string _prompt;
		private readonly string _welcomeMessage;

		/// <summary>
		/// Set when SSH_CLIENT begins with "WinSCP"; RunCommands then strips that client's echo
		/// wrapper from the logged command text.
		/// </summary>
		private bool _isWinSCPInitialized;

		/// <summary>
		/// Initializes new instance of the <see cref="IPA"/> class.
		/// </summary>
		/// <param name="context">Context of executing command. (optional)</param>
		/// <param name="_args">Arguments to shell.</param>
		public IPA(TNA context, string _args)
			: base(context)
		{
			_context = context;
			this._args = _args;
			_server = context.BF;
			_fs = context.GF;

			_hostname = _server.O(UFM.D, "localhost");
			_systemName = _server.O(UFM.A, "Rebex Virtual Shell");
			// The configured placeholders become format indexes, so Prompt fills {USERNAME},
			// {HOSTNAME} and {CURRENTPATH} with its first, second and third arguments.
			_prompt = _server.O(UFM.R, "{USERNAME}@{HOSTNAME}:{CURRENTPATH}$ ")
				.Replace("{USERNAME}", "{0}")
				.Replace("{HOSTNAME}", "{1}")
				.Replace("{CURRENTPATH}", "{2}");

			// The hint about 'help' is added only when _context.CF accepts that name, the same
			// test RunCommands applies to built-in names.
			var moreHelp = _context.CF("help") ? "\nFor a list of supported commands, type 'help'." : "";
			_welcomeMessage = _server.O(UFM.V, string.Format(CultureInfo.InvariantCulture, "Welcome to {0}!{1}", _systemName, moreHelp));

			var _ = context.YF.TryGetValue("SSH_CLIENT", out var sshClient);
			if (sshClient != null && sshClient.StartsWith("WinSCP"))
			{
				_isWinSCPInitialized = true;
			}
		}

		/// <summary>
		/// Performes shell command execution.
		/// </summary>
		protected override void QF()
		{
			try
			{
				// "?" holds the last exit code and "0" the shell name; RunCommands updates "?"
				// after every command.
				_context.YF["?"] = "0"; // initial value for errorlevel
				_context.YF["0"] = "-sh";
				int ret;

				// A command line given at construction runs once and its code becomes the shell's
				// exit code; no welcome message or prompt is shown.
				if (_args != null)
				{
					var success = RunCommands(_args, out ret);
					ZF(ret);
					return;
				}

				// just login without any message, return same errorlevel to upper level
				if (_server.N(_context, this, "sh", null, out ret, out var subExecutor))
				{
					if (subExecutor != null)
					{
						_context.HF(subExecutor);
					}
					else
					{
						ZF(ret);
					}
					return;
				}

				if (EF != null)
				{
					YF(_welcomeMessage);
				}

				var command = new System.Text.StringBuilder();
				while (true)
				{
					Prompt();
					command.Length = 0;
					while (true)
					{
						// A null line ends the session without the "Disconnecting..." line; an
						// empty line ends input of the current command.
						var s = LA();
						if (s == null)
						{
							return;
						}

						if (s.Length == 0)
						{
							break;
						}

						command.Append(s);

						// A trailing backslash joins the next line to this one: the backslash is
						// dropped, no space is inserted, and "> " asks for the continuation.
						if (command[command.Length - 1] != '\\')
						{
							break;
						}

						command.Remove(command.Length - 1, 1);
						KF("> ");
					}

					if (command.Length == 0)
					{
						continue;
					}

					if (!RunCommands(command.ToString(), out ret))
					{
						break;
					}
				}

				// auto-logoff, return same errorlevel to upper level 
				YF("Disconnecting...");
			}
			catch (Rebex.IO.NPA ex)
			{
				_server.FD(LogLevel.Info, "Filesystem access error: {0}", ex.Message);
			}
		}

		private void Prompt()
		{
			if (EF != null)
			{
				var path = _context.KF;
				if (path.Length > 32)
				{
					// Paths longer than 32 characters keep their first 14 and last 15 characters
					// around "...", so a 40-character path is shown as 32.
					path = path.Substring(0, 14) + "..." + path.Substring(path.Length - 15);
				}
				KF(_prompt, _server.Q, _hostname, path);
			}
		}

		/// <summary>
		/// Run one or more commands separated by ';' (semicolon)
		/// </summary>
		/// <param name="text">Command to run on virtual shell.</param>
		/// <param name="ret">Return value.</param>
		/// <returns><c>false</c> if the shell should exit.</returns>
		private bool RunCommands(string text, out int ret)
		{
			var source = text;
			if (_isWinSCPInitialized)
			{
				var prefix = @"echo ""WinSCP: this is begin-of-file"" ;";
				var suffix = @" ; echo ""WinSCP: this is end-of-file:$?""";
				// Only the logged text is trimmed; the parsing loop below works on text.
				if (source.EndsWith(suffix))
				{
					source = source.Substring(0, source.Length - suffix.Length);
				}
				if (source.StartsWith(prefix))
				{
					source = source.Substring(prefix.Length);
				}
				_server.FD(LogLevel.Info, "Executing command (WinSCP): {0}", source);
			}
			else
			{
				_server.FD(LogLevel.Info, "Executing command: {0}", source);
			}

			var s = new System.Text.StringBuilder();
			int index;
			string cmdName;
			ret = 0;
			// Example: "ls -l; pwd" yields command "ls" with arguments "-l", then, after the space
			// is skipped, "pwd" with no arguments.
			for (index = 0; index < text.Length;)
			{
				// trim
				while (index < text.Length)
				{
					if (text[index] != ' ')
					{
						break;
					}
					index++;
				}

				// The name ends at the next space or ';', whichever comes first.
				var end = text.IndexOfAny(new char[] { ' ', ';' }, index);
				if (end < 0)
				{
					end = text.Length;
				}

				// first is name of command
				cmdName = text.Substring(index, end - index);

				// parse options
				var quotationsOpend = false;
				s.Length = 0;
				// When the name ends at ';' the index stays on it, so the argument loop stops at
				// once; otherwise the index skips the space after the name.
				index = (end < text.Length && text[end] == ';') ? end : end + 1;
				while (index < text.Length)
				{
					var c = text[index++];
					var stopParsing = false;

					switch (c)
					{
						// Quote characters are kept in the argument text and only suspend ';' as a
						// separator while open.
						case '"':
							quotationsOpend = !quotationsOpend;
							s.Append(c);
							break;
						case ';':
							stopParsing = !quotationsOpend;
							break;
						default:
							s.Append(c);
							break;
					}

					if (stopParsing)
						break;
				}


				ret = 0;

				// Two parsers are built from the same text: _server.N receives the one constructed
				// with false, and the built-in commands use the one with true.
				var args = new CommandLineParser(s, _context.YF, true);
				var argsTokenized = new CommandLineParser(s, _context.YF, false);

				CNA subExecutor = null;
				var knownHandlers = _server.N(_context, this,
					cmdName,
					argsTokenized,
					out ret,
					out subExecutor);

				if (!knownHandlers)
				{
					var orgCmdName = cmdName;
					// Names that _context.CF rejects become null and so fall to the default case,
					// reported as unsupported under their original name with code 127.
					if (!_context.CF(cmdName))
					{
						cmdName = null;
					}

					switch (cmdName)
					{
						case "":
							break;

						case "rcp":
						case "scp":
							subExecutor = new ZNA(_context, args);
							break;

						case "set":
							SetVariables(args);
							break;

						case "echo":
							Echo(args);
							break;

						case "help":
							YF("Supported commands:");
							YF(" whoami  uname   hostname");
							YF(" echo    mv      rm");
							YF(" pwd     mkdir   rmdir");
							YF(" dir     cp      ls");
							YF(" groups  cd      set");
							YF(" exit    help");
							break;

						case "pwd":
							YF(_context.KF);
							break;

						case "whoami":
							YF(_context.BF.Q);
							break;

						case "groups":
							YF("users");
							break;

						// exit returns at once, so commands after it on the same line are not run
						// and "?" is not updated.
						case "exit":
							return false;

						case "cd":
							ret = ChangeDirectory(args);
							break;

						case "dir":
						case "ls":
						case "rm":
						case "mv":
						case "mkdir":
						case "rmdir":
						case "cp":
						case "passwd":
							subExecutor = new ENA(_context, cmdName, args);
							break;

						case "hostname":
							YF(_hostname);
							break;

						case "uname":
							YF(_systemName);
							break;

						default:
							YF("-sh: Command '{0}' not supported.", orgCmdName);
							ret = 127;
							break;
					}
				}

				// ENA, ZNA and any executor from _server.N run through _context.HF, whose result
				// becomes this command's exit code.
				if (subExecutor != null)
				{
					ret = _context.HF(subExecutor);
				}

				_context.YF["?"] = ret.ToString();
			}

			return true;
		}

		private void SetVariables(CommandLineParser options)
		{
			// With any parameters it prints nothing; without them it writes every variable as
			// key=value.
			if (options.Parameters.Count != 0)
			{
				return;
			}

			foreach (var key in _context.YF.Keys)
			{
				YF("{0}={1}", key, _context.YF[key]);
			}
		}

		private void Echo(CommandLineParser options)
		{
			// Parameters are rejoined with a single space between each pair.
			for (var i = 0; i < options.Parameters.Count; i++)
			{
				var key = options.Parameters[i];

				if (i > 0)
				{
					KF(" ");
				}
				KF(key);
			}
			YF("");
		}

		private int ChangeDirectory(CommandLineParser options)
		{
			try
			{
				string newDir;
				// Without an argument the directory comes from _context.BF.T(); otherwise the
				// argument is resolved against the current path.
				if (options.Parameters.Count == 0)
				{
					newDir = _context.BF.T();
				}
				else
				{
					newDir = _fs.XD(_context.KF, options.Parameters[0]);
				}

				var isDir = _fs.MD(newDir);
				// A missing path and a non-directory entry give the same message and exit code 1,
				// leaving the current path unchanged.
				if (isDir == null || isDir.O != CPA.Directory)
				{
					YF("cd: No such directory.");
					return 1;
				}

				// The stored path is rebuilt with the entry's own name as _fs.MD reported it,
				// rather than kept as the resolved argument text.
				_context.KF = _fs.XD(newDir, "../" + isDir.T);
				return 0;
			}
			catch (Exception ex)
			{
				YF(ex.Message);
				return 127;
			}
		}
	}
}
