/*
 * Host services that a shell session uses: settings with defaults, storage, home directory, user
 * identity, encoding, command dispatch, and error and log reporting. ShellChannel reads settings
 * and the home directory in its constructor.
 */
using System;
using System.Text;
using Rebex.Commands;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Servers;

namespace Rebex.Net.Protocols
{
	// Host.
	internal interface IShellHost
	{
		string GetSetting(ShellSetting setting, string defaultValue);

		IShellFileStorage GetFileSystem();

		string GetHomeDirectory();

		object UserData { get; }

		string UserName { get; }

		bool TryRunCommand(IShellContext context, IConsoleOutput output, string command, BBC arguments, out int exitCode, out ICommandInterpreter interpreter);

		Encoding GetEncoding();

		void OnError(IChannelTransport channel, Exception error);

		void Log(LogLevel level, string format, params object[] args);
	}
}
