/*
 * Holds state shared by the commands of one shell session; ShellChannel implements it, and
 * RunInterpreter runs a nested interpreter on the session's streams until it exits.
 */
using Rebex.IO;
using Rebex.Net.Protocols;
using Rebex.Net.Protocols.Ssh;

namespace Rebex.Commands
{
	// Interface of context shared between commands.
	internal interface IShellContext
	{
		IShellHost Host { get; }

		IChannelTransport Channel { get; }

		IShellFileStorage FileSystem { get; }

		string CurrentDirectory { get; set; }

		System.Collections.Generic.Dictionary<string, string> Variables { get; }

		TSC Terminal { get; }

		int RunInterpreter(ICommandInterpreter interpreter);

		bool EndsSession(string command);
	}
}
