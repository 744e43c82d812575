/*
 * Host services a shell session relies on: settings read with a default value, the user's file
 * system and home directory, user name, text encoding, logging and internal error reporting.
 * TryCreateCommand takes a command line, its arguments and an output writer, and returns a command
 * and an exit code as out values.
 */
using System;
using System.Text;
using Rebex.Commands;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh;

namespace Rebex.Net.Protocols
{
	internal interface ISessionContext
	{
		string GetSetting(SessionSetting setting, string defaultValue);

		IFileSystem GetFileSystem();

		string GetHomeDirectory();

		object Context { get; }

		string UserName { get; }

		bool TryCreateCommand(ITerminalSession terminal, IConsoleWriter output, string commandLine, CommandArguments arguments, out int exitCode, out ICommand command);

		Encoding GetEncoding();

		void OnInternalError(IChannel channel, Exception error);

		void Log(LogLevel level, string format, params object[] args);
	}
}
