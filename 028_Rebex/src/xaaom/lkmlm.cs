/*
 * Runs a small shell for one session. It either runs a single command line passed in, or loops: it
 * shows a welcome and a prompt, reads lines and runs them until exit or end of input. Each line is
 * split into commands, and server.aqxsu gets the first chance to handle each one. Otherwise the
 * shell runs a built-in itself or hands a handler to session.miocl: gvody for scp and rcp, eufhk
 * for file commands. Each command's result is stored in the session's "?" variable.
 */
using System;
using System.IO;
using System.Text;
using Rebex;
using Rebex.IO;

namespace xaaom
{
	internal class lkmlm : jyrdz
	{
		private readonly mitdg session;
		private readonly string command;
		private readonly xdrhy server;
		private readonly xwcpb fileSystem;
		private readonly rqhth pathHelper;
		private readonly string hostName;
		private readonly string shellName;
		private readonly string promptFormat;
		private readonly string welcomeMessage;
		private bool isWinScp;

		public lkmlm(mitdg session, xdrhy server, string command) : base(session)
		{
			this.session = session;
			this.command = command;
			this.server = server;
			fileSystem = session.uixnm;
			pathHelper = fileSystem.kkkhw();
			// Host name, shell name, prompt format and welcome text come from server settings via
			// nlnrv, with these defaults.
			hostName = this.server.nlnrv<string>(dkdwg.xgzlo, "localhost");
			shellName = this.server.nlnrv<string>(dkdwg.bysfu, "Rebex Virtual Shell");
			// The {USERNAME}, {HOSTNAME} and {CURRENTPATH} placeholders become the format slots
			// {0}, {1} and {2} that WritePrompt fills.
			promptFormat = this.server.nlnrv<string>(dkdwg.bdpem, "{USERNAME}@{HOSTNAME}:{CURRENTPATH}$ ").Replace("{USERNAME}", "{0}").Replace("{HOSTNAME}", "{1}")
				.Replace("{CURRENTPATH}", "{2}");
			// The help hint is added to the default welcome only when cxsnb accepts "help".
			string text = (session.cxsnb("help") ? "\nFor a list of supported commands, type 'help'." : "");
			dkdwg welcomeKey = session.zkjzp ? dkdwg.TerminalWelcomeMessage : dkdwg.WelcomeMessage;
			welcomeMessage = this.server.nlnrv<string>(welcomeKey, $"Welcome to {shellName}!{text}");
			// A configured empty welcome becomes null, which suppresses the welcome line.
			if (welcomeMessage == string.Empty)
			{
				welcomeMessage = null;
			}
			session.qcnkj.TryGetValue("SSH_CLIENT", out string client);
			if (client != null && client.StartsWith("WinSCP", StringComparison.Ordinal))
			{
				isWinScp = true;
			}

		}

		protected override void iknws()
		{
			try
			{
				// "?" starts at "0" and "0" is set to "-sh" in the session variable table before
				// anything runs.
				session.qcnkj["?"] = "0";
				session.qcnkj["0"] = "-sh";
				int exitCode;
				// With a command, that line runs once, its last result becomes the exit code, and
				// no prompt is shown.
				if (command != null)
				{
					ExecuteCommandLine(command, out exitCode);
					upuvo(exitCode);
					return;
				}
				zhjey handler;
				// The server may take over the interactive shell. A returned handler is run
				// through miocl; otherwise the returned code is the exit code.
				if (server.aqxsu(session, this, "sh", null, out exitCode, out handler))
				{
					if (handler != null)
					{
						session.miocl(handler);
					}
					else
					{
						upuvo(exitCode);
					}
					return;
				}
				if (welcomeMessage != null)
				{
					tkvhv(welcomeMessage);
				}
				StringBuilder stringBuilder = new StringBuilder();
				// Repeats until ExecuteCommandLine returns false, which happens only for exit.
				// Empty input skips execution and prompts again.
				do
				{
					WritePrompt();
					stringBuilder.Length = 0;
					while (true)
					{
						// A null from dkncs means input ended, so the method returns without
						// "Disconnecting...".
						string text = dkncs();
						if (text == null)
						{
							return;
						}
						if (text.Length == 0)
						{
							break;
						}
						stringBuilder.Append(text);
						// A trailing backslash continues the line. The backslash is removed, "> "
						// is shown, and the next line is appended with nothing between the two
						// parts.
						if (stringBuilder[stringBuilder.Length - 1] != '\\')
						{
							break;
						}
						stringBuilder.Remove(stringBuilder.Length - 1, 1);
						sxpyq("> ");
					}
				}
				while (stringBuilder.Length == 0 || ExecuteCommandLine(stringBuilder.ToString(), out exitCode));
				tkvhv("Disconnecting...");
			}
			catch (FilesystemException ex)
			{
				server.oieke(LogLevel.Info, "Filesystem access error: {0}", ex.Message);
			}
		}

		private void WritePrompt()
		{
			if (luaka == null)
			{
				return;
			}
			string currentPath = session.pmgqk;
			if (currentPath.Length > 32)
			{
				// Paths over 32 characters keep their first 14 and last 15 characters with "..."
				// between, 32 in all. A 40-character path loses its middle 11 characters.
				currentPath = currentPath.Substring(0, 14) + "..." + currentPath.Substring(currentPath.Length - 15);
			}
			sxpyq(promptFormat, server.naifq, hostName, currentPath);
		}

		private bool ExecuteCommandLine(string commandLine, out int exitCode)
		{
			string loggedCommand = commandLine;
			string prefix;
			int position;
			// WinSCP wraps each command in echo markers. They are stripped only from the logged
			// text; the full line still runs.
			if (isWinScp)
			{
				prefix = "echo \"WinSCP: this is begin-of-file\" ;";
				string suffix = " ; echo \"WinSCP: this is end-of-file:$?\"";
				if (loggedCommand.EndsWith(suffix, StringComparison.Ordinal))
				{
					loggedCommand = loggedCommand.Substring(0, loggedCommand.Length - suffix.Length);
				}
				if (loggedCommand.StartsWith(prefix, StringComparison.Ordinal))
				{
					loggedCommand = loggedCommand.Substring(prefix.Length);
				}
				server.oieke(LogLevel.Info, "Executing command (WinSCP): {0}", loggedCommand);
			}
			else
			{
				server.oieke(LogLevel.Info, "Executing command: {0}", loggedCommand);
			}
			StringBuilder stringBuilder = new StringBuilder();
			position = 0;
			exitCode = 0;
			while (position < commandLine.Length)
			{
				// After the leading spaces, the command name runs to the next space anywhere in
				// the rest of the line. Only when no space remains does a ';' end it, and failing
				// both it runs to the end of the line.
				while (position < commandLine.Length && commandLine[position] == ' ')
				{
					position++;
				}
				int nameEnd = commandLine.IndexOf(' ', position);
				if (nameEnd < 0)
				{
					nameEnd = commandLine.IndexOf(';', position);
				}
				if (nameEnd < 0)
				{
					nameEnd = commandLine.Length;
				}
				string name = commandLine.Substring(position, nameEnd - position);
				bool quoted = false;
				stringBuilder.Length = 0;
				position = nameEnd + 1;
				// The argument text runs to the next ';' outside double quotes. Quotes toggle the
				// quoted state and stay in the text, and a quoted ';' is kept.
				while (position < commandLine.Length)
				{
					char c = commandLine[position];
					position++;
					bool endOfCommand = false;
					switch (c)
					{
						case '"':
							quoted = !quoted;
							stringBuilder.Append(c);
							break;
						case ';':
							endOfCommand = !quoted;
							if (quoted)
							{
								stringBuilder.Append(c);
							}
							break;
						default:
							stringBuilder.Append(c);
							break;
					}
					if (endOfCommand)
					{
						break;
					}
				}
				int result = 0;
				// Two lzphq objects are built from the same text and variable table, one with true
				// and one with false. The hook gets the false one and the built-ins the true one.
				lzphq arguments = new lzphq(stringBuilder, session.qcnkj, true);
				lzphq rawArguments = new lzphq(stringBuilder, session.qcnkj, false);
				zhjey handler = null;
				if (!server.aqxsu(session, this, name, rawArguments, out result, out handler))
				{
					string requestedName = name;
					// A name that cxsnb rejects becomes null, matches no case, and gets the "not
					// supported" message with result 127.
					if (!session.cxsnb(name))
					{
						name = null;
					}
					switch (name)
					{
						case "":
							break;
						case "rcp":
						case "scp":
							handler = new gvody(session, arguments);
							break;
						case "set":
							ListVariables(arguments);
							break;
						case "echo":
							Echo(arguments);
							break;
						case "help":
							tkvhv("Supported commands:");
							tkvhv(" whoami  uname   hostname");
							tkvhv(" echo    mv      rm");
							tkvhv(" pwd     mkdir   rmdir");
							tkvhv(" dir     cp      ls");
							tkvhv(" groups  cd      set");
							tkvhv(" exit    help");
							break;
						case "pwd":
							tkvhv(session.pmgqk);
							break;
						case "whoami":
							tkvhv(session.ysdlh);
							break;
						case "groups":
							tkvhv(server.fdtyi ?? "users");
							break;
						case "exit":
							// exit returns at once, so later commands on the line don't run and
							// "?" is not updated.
							return false;
						case "cd":
							result = ChangeDirectory(arguments);
							break;
						case "dir":
						case "passwd":
						case "ls":
						case "rm":
						case "mv":
						case "cp":
						case "mkdir":
						case "rmdir":
							handler = new eufhk(session, server, name, arguments);
							break;
						case "uname":
							tkvhv(shellName);
							break;
						case "hostname":
							tkvhv(hostName);
							break;
						default:
							tkvhv("-sh: Command '{0}' not supported.", new object[] { requestedName });
							result = 127;
							break;
					}
				}
				if (handler != null)
				{
					// Handlers from the hook or from the switch run through miocl, and their
					// return value becomes the result.
					result = session.miocl(handler);
				}
				exitCode = result;
				session.qcnkj["?"] = result.ToString();
			}
			return true;
		}

		private void ListVariables(lzphq arguments)
		{
			// set prints every variable only when it has no operands.
			if (arguments.xbbrh.Count != 0)
			{
				return;
			}
			foreach (string item in session.qcnkj.Keys)
			{
				tkvhv("{0}={1}", item, session.qcnkj[item]);
			}
		}

		private void Echo(lzphq arguments)
		{
			for (int i = 0; i < arguments.xbbrh.Count; i++)
			{
				string text = arguments.xbbrh[i];
				if (i > 0)
				{
					sxpyq(" ");
				}
				sxpyq(text);
			}
			tkvhv("");
		}

		private int ChangeDirectory(lzphq arguments)
		{
			// With no operand the path comes from server.pkgta(). A missing or non-directory
			// target returns 1, any exception prints its message and returns 127, and success
			// returns 0.
			try
			{
				string path;
				if (arguments.xbbrh.Count == 0)
				{
					path = server.pkgta();
				}
				else
				{
					path = pathHelper.vbxxp(session.pmgqk, arguments.xbbrh[0]);
				}
				omftc directory = fileSystem.luygm(path);
				if (directory == null || directory.peuxm != Rebex.IO.ItemType.Directory)
				{
					tkvhv("cd: No such directory.");
					return 1;
				}
				// The new current path is not the typed text but vbxxp of the resolved path with
				// "../" plus the directory item's jgykk.
				session.pmgqk = pathHelper.vbxxp(path, "../" + directory.jgykk);
			}
			catch (Exception ex)
			{
				tkvhv(ex.Message);
				return 127;
			}
			return 0;
		}
	}
}
