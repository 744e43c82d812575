/*
 * Gives an SSH subsystem module its view of one session: user name and data, settings, a file
 * system, text encoding, logging, error reporting and shell-command dispatch. When the hosting
 * server is a FileServer, most calls go to it; with any other server, settings fall back to
 * defaults, GI yields null, VI leaves commands unhandled and encoding is UTF-8. Each instance
 * takes a process-wide id from a shared counter that NZV also uses for tunnels.
 */
using System;
using System.Threading;
using System.Text;
using Rebex.IO;
using Rebex.Commands;
using Rebex.Net.Protocols;
using Rebex.Net.Protocols.Ssh;

namespace Rebex.Net.Servers.Core
{
	internal class FZV : OZV
	{
		private readonly string userName;

		private readonly FileServer fileServer;

		private readonly SshSubsystemModule module;

		private readonly NZV moduleHost;

		private readonly ServerSession session;

		private readonly FileServerUser user;

		private readonly Encoding encoding;

		private readonly int id;

		private readonly ILogWriter logWriter;

		/// <summary>
		/// Shared by all instances; EI increments it atomically, so concurrent sessions get
		/// distinct ids, the first being 1.
		/// </summary>
		private static int lastId;

		/// <summary>
		/// Returns defaultValue both when there is no FileServer and when the server has nothing
		/// for key.
		/// </summary>
		string OZV.Q(HSV key, string defaultValue)
		{
			if (fileServer == null)
			{
				return defaultValue;
			}
			return fileServer.XJ(key) ?? defaultValue;
		}

		Rebex.IO.C OZV.GI()
		{
			if (fileServer == null)
			{
				return null;
			}
			return user.II(fileServer, session, this);
		}

		string OZV.II()
		{
			return user.JI();
		}

		string OZV.HI
		{
			get
			{
				return userName;
			}
		}

		public int BI
		{
			get
			{
				return id;
			}
		}

		object OZV.JI
		{
			get
			{
				return user.O();
			}
		}

		/// <summary>
		/// Raises the command through the FileServer as a ShellCommandEventArgs, with a null
		/// argument list passed as an empty array. Returns true if a handler set an Action, which
		/// is wrapped in an MCV for the shell to run, or if it wrote output; otherwise false, with
		/// exitCode holding what the handler set.
		/// </summary>
		bool OZV.VI(DCV command, UCV shell, string commandName, ACV arguments, out int exitCode, out CCV action)
		{
			exitCode = 0;
			action = null;
			if (fileServer == null)
			{
				return false;
			}
			string[] args;
			if (arguments == null)
			{
				args = new string[0];
			}
			else
			{
				args = arguments.N.ToArray();
			}
			ShellCommandEventArgs shellCommandEventArgs = new ShellCommandEventArgs(user.O(), commandName, args, session, shell);
			fileServer.MI(session, shellCommandEventArgs);
			exitCode = shellCommandEventArgs.ExitCode;
			if (shellCommandEventArgs.Action != null)
			{
				action = new MCV(command, commandName, args, shellCommandEventArgs.Action);
				return true;
			}
			return shellCommandEventArgs.HasWritten;
		}

		Encoding OZV.PI()
		{
			return encoding;
		}

		void OZV.TI(XDV error, Exception exception)
		{
			fileServer.QI(session, module.GetType(), exception);
		}

		void OZV.CI(LogLevel level, string format, params object[] args)
		{
			// Without a FileServer logWriter stays null, so nothing is logged; otherwise the
			// message is formatted only when its level reaches the writer's level.
			if (logWriter != null && logWriter.Level <= level)
			{
				logWriter.Write(level, module.GetType(), session.Id, module.Name, UE.GI(format, args));
			}
		}

		public static int EI()
		{
			return Interlocked.Increment(ref lastId);
		}

		public FZV(Server server, SshSubsystemModule module, NZV host, ServerSession session, ServerUser user)
		{
			id = EI();
			fileServer = server as FileServer;
			this.module = module;
			moduleHost = host;
			this.session = session;
			this.user = FileServerUser.Q(user);
			userName = user.Name;
			if (fileServer != null)
			{
				encoding = fileServer.WJ(module.Protocol);
				logWriter = fileServer.LogWriter;
			}
			else
			{
				encoding = Encoding.UTF8;
			}
		}
	}
}
