/*
 * Runs the virtual shell for one session. It either executes one command line given to the
 * constructor, or loops printing a prompt, reading lines and executing them until exit or end of
 * input. The constructor reads host name, title, prompt and welcome text from server settings with
 * defaults, turning {USERNAME}, {HOSTNAME} and {CURRENTPATH} into format slots 0 to 2 for
 * WritePrompt. ExecuteLine splits a line at ';' and passes each command to server.NE first,
 * handling it locally only when that returns false. Filesystem commands go to HIN and scp/rcp to
 * IIN, run through context.JZ.
 */
using Rebex;
namespace Rebex.Commands
{
	using System;
	using System.Text;
	using System.IO;

	using Rebex.Net;
	using Rebex.Net.Protocols;
	using Rebex.IO;
	using System.Collections.Generic;

	# region SHELL - virtual shell core

	internal class XIN : YIN
	{
		private readonly ZIN context;
		private readonly string command;
		private readonly WKN server;
		private readonly Rebex.IO.U fileSystem;
		private readonly Rebex.IO.BN pathHelper;
		private readonly string hostName;
		private readonly string title;
		private readonly string prompt;
		private readonly string welcome;
		private bool isWinScp;

		public XIN(ZIN filesystem, string input)
			: base(filesystem)
		{
			context = filesystem;
			command = input;

			server = filesystem.OZ;
			fileSystem = filesystem.CZ;
			pathHelper = fileSystem.RE();

			hostName = server.B(RKN.M, "localhost");
			title = server.B(RKN.U, "Rebex Virtual Shell");
			prompt = server.B(RKN.L, "{USERNAME}@{HOSTNAME}:{CURRENTPATH}$ ").Replace("{USERNAME}", "{0}").Replace("{HOSTNAME}", "{1}").Replace("{CURRENTPATH}", "{2}");

			// The help hint is added to the welcome only when context.BZ accepts "help".
			string moreMessage = filesystem.BZ("help") ? "\nFor a list of supported commands, type 'help'." : "";
			welcome = server.B(RKN.WelcomeMessage, YD.EE("Welcome to {0}!{1}", title, moreMessage));

			string clientEnv;
			if (filesystem.VZ.TryGetValue("SSH_CLIENT", out clientEnv))
			{
				if (clientEnv.StartsWith("WinSCP"))
				{
					isWinScp = true;
				}
			}
		}

		protected override void PG()
		{
			try
			{
				// Seeds the "?" and "0" entries so they have values before the first command runs.
				context.VZ["?"] = "0";
				context.VZ["0"] = "-sh";
				int ec;
				// A command given up front runs once and ends the shell with its exit code; no
				// prompt or welcome is shown.
				if (command != null)
				{
					ExecuteLine(command, out ec);
					GG(ec);
					return;
				}

				EIN er;
				// If server.NE handles "sh" itself, its result (an EIN to run through context.JZ,
				// or an exit code) replaces the built-in loop.
				if (server.NE(context, this, "sh", null, out ec, out er))
				{
					if (er != null)
					{
						context.JZ(er);
					}
					else
					{
						GG(ec);
					}
					return;
				}

				// The welcome is printed only when NG is non-null, the same test WritePrompt uses.
				if (NG != null)
				{
					DZ(welcome);
				}

				StringBuilder line = new StringBuilder();
				while (true)
				{
					WritePrompt();
					line.Length = 0;
					while (true)
					{
						// A null read ends the session without the "Disconnecting..." line; an
						// empty string ends the current line.
						string read = LG();
						if (read == null)
						{
							return;
						}

						if (read.Length == 0)
						{
							break;
						}

						line.Append(read);

						// A trailing backslash continues the line: it is removed, "> " is printed
						// and the next read is appended, so "ls \" followed by "tmp" runs "ls
						// tmp".
						if (line[line.Length - 1] != '\\')
						{
							break;
						}

						line.Remove(line.Length - 1, 1);
						OZ("> ");
					}

					if (line.Length == 0)
					{
						continue;
					}

					if (!ExecuteLine(line.ToString(), out ec))
					{
						break;
					}
				}

				DZ("Disconnecting...");
			}
			catch (JG jg)
			{
				server.UE(LogLevel.Info, "Filesystem access error: {0}", jg.Message);
			}
		}

		private void WritePrompt()
		{
			if (NG != null)
			{
				string wd = context.TZ;
				// Directories longer than 32 characters are shortened to their first 14 and last
				// 15 characters around "...", which is 32 characters in total.
				if (wd.Length > 32)
				{
					wd = wd.Substring(0, 14) + "..." + wd.Substring(wd.Length - 15);
				}

				OZ(prompt, server.GE, hostName, wd);
			}
		}

		/// <summary>
		/// Returns false only for exit, which ends the interactive loop. For WinSCP clients, the
		/// begin and end echo wrappers are stripped only from the logged text; the loop below still
		/// parses the full line.
		/// </summary>
		private bool ExecuteLine(string line, out int ec)
		{
			string orig = line;
			if (isWinScp)
			{
				string echoBefore = "echo \"WinSCP: this is begin-of-file\" ;";
				string echoAfter = " ; echo \"WinSCP: this is end-of-file:$?\"";

				if (orig.EndsWith(echoAfter))
				{
					orig = orig.Substring(0, orig.Length - echoAfter.Length);
				}

				if (orig.StartsWith(echoBefore))
				{
					orig = orig.Substring(echoBefore.Length);
				}

				server.UE(LogLevel.Info, "Executing command (WinSCP): {0}", orig);
			}
			else
			{
				server.UE(LogLevel.Info, "Executing command: {0}", orig);
			}

			StringBuilder com = new StringBuilder();

			int i = 0;
			ec = 0;
			while (i < line.Length)
			{
				while (i < line.Length && line[i] == ' ')
				{
					i++;
				}
				// The command name ends at the first space or the first ';', whichever comes
				// first.
				int eoc = line.IndexOfAny(new char[] { ' ', ';' }, i);
				if (eoc < 0)
				{
					eoc = line.Length;
				}
				string name = line.Substring(i, eoc - i);
				bool partial = false;
				com.Length = 0;
				i = eoc + 1;
				// A command name ended by ';' gets no arguments. Otherwise characters up to an
				// unquoted ';' become the argument text. Double quotes are kept and toggle
				// quoting, so a ';' inside them stays in the text.
				while (i < line.Length && line[eoc] != ';')
				{
					char c = line[i];
					i++;

					bool isEoc = false;
					switch (c)
					{
						case '"':
							partial = !partial;
							com.Append(c);
							break;
						case ';':
							isEoc = !partial;
							break;
						default:
							com.Append(c);
							break;
					}
					if (isEoc)
					{
						break;
					}
				}

				ec = 0;
				// Two OIN views of the same text are built: the one made with false goes to
				// server.NE, and the one made with true goes to the built-in commands.
				OIN args = new OIN(com, context.VZ, true);
				OIN pargs = new OIN(com, context.VZ, false);
				EIN er = null;
				bool atrunkCommand = server.NE(context, this, name, pargs, out ec, out er);
				if (!atrunkCommand)
				{
					string nameOriginal = name;
					// Names that context.BZ rejects become null and fall to the default case,
					// which still reports the typed name.
					if (!context.BZ(name))
					{
						name = null;
					}

					switch (name)
					{
						// An empty name, such as from a doubled ';', does nothing.
						case "":
							break;

						case "rcp":
						case "scp":
							er = new IIN(context, args);
							break;

						case "set":
							ShowVariables(args);
							break;

						case "echo":
							Echo(args);
							break;

						case "help":
							DZ("Supported commands:");
							DZ(" whoami  uname   hostname");
							DZ(" echo    mv      rm");
							DZ(" pwd     mkdir   rmdir");
							DZ(" dir     cp      ls");
							DZ(" groups  cd      set");
							DZ(" exit    help");
							break;

						case "pwd":
							DZ(context.TZ);
							break;

						case "whoami":
							DZ(context.OZ.GE);
							break;

						case "groups":
							DZ("users");
							break;

						case "exit":
							return false;

						case "cd":
							ec = ChangeDirectory(args);
							break;

						case "dir":
						case "ls":
						case "rm":
						case "mv":
						case "mkdir":
						case "rmdir":
						case "cp":
						case "passwd":
							er = new HIN(context, name, args);
							break;

						case "uname":
							DZ(title);
							break;

						case "hostname":
							DZ(hostName);
							break;
							
						default:
							DZ("-sh: Command '{0}' not supported.", nameOriginal);
							ec = 127;
							break;
					}
				}

				// Delegated commands run through context.JZ, and its return value becomes the exit
				// code stored under "?".
				if (er != null)
				{
					ec = context.JZ(er);
				}
				context.VZ["?"] = ec.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}

			return true;
		}

		/// <summary>
		/// Lists the entries only when called with no arguments; any argument makes set print
		/// nothing.
		/// </summary>
		private void ShowVariables(OIN args)
		{
			if (args.O.Count != 0)
			{
				return;
			}
			foreach (string key in context.VZ.Keys)
			{
				DZ("{0}={1}", key, context.VZ[key]);
			}
		}

		private void Echo(OIN args)
		{

			int i = 0;
			while (i < args.O.Count)
			{
				string arg = args.O[i];
				if (i > 0)
				{
					OZ(" ");
				}

				OZ(arg);
				i++;
			}
			DZ("");
		}

		/// <summary>
		/// With no argument, the directory comes from server.EE. Returns 1 when the path is missing
		/// or not a directory, 127 after printing the message of any exception, and 0 otherwise.
		/// </summary>
		private int ChangeDirectory(OIN args)
		{
			try
			{
				string dirname;
				if (args.O.Count == 0)
				{
					dirname = server.EE();
				}
				else
				{
					dirname = pathHelper.C(context.TZ, args.O[0]);
				}
				VG info = fileSystem.DE(dirname);
				if (info == null || (info.J != DG.Directory))
				{
					DZ("cd: No such directory.");
					return 1;
				}

				// The new working directory is built from the resolved path and the entry's own
				// name (info.PE), not from the typed text.
				context.TZ = pathHelper.C(dirname, "../" + info.PE);
			}
			catch (Exception ex)
			{
				DZ(ex.Message);
				return 127;
			}

			return 0;
		}
	}

	# endregion
}
