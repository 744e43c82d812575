/*
 * What a running command sees of its shell: session, channel, file system, current directory,
 * environment variables, terminal control, and input, output and error streams. RunCommand runs a
 * nested command, and IsCommandAllowed decides which command names may run.
 */
using System.Collections.Generic;
using System.IO;
using Rebex.IO;
using Rebex.Net.Protocols;
using Rebex.Net.Protocols.Ssh;

namespace Rebex.Commands
{
	internal interface ITerminalSession
	{
		ISessionContext Session { get; }

		IChannel Channel { get; }

		IFileSystem FileSystem { get; }

		string CurrentDirectory { get; set; }

		Dictionary<string, string> Environment { get; }

		TerminalControl Terminal { get; }

		int RunCommand(ICommand command);

		bool IsCommandAllowed(string name);

		Stream GetInputStream();

		Stream GetOutputStream();

		Stream GetErrorStream();
	}
}
