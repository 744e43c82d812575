/*
 * Exception carrying an exit code; with no message it uses "CLI aborted."
 */
using System;

namespace Rebex.SftpServer.Cli;

public class CliException : Exception
{
	public CliException(ExitCode exitCode, string? message = null)
		: base(message ?? "CLI aborted.")
	{
		if (message == null)
		{
			this.Stamp();
		}

		this.WithCode(exitCode);
		this.Stamp();
	}
}
