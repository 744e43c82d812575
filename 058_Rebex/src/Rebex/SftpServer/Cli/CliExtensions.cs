/*
 * Throws a KeyNotFoundException for an unknown user, carrying an escaped plain message, a markup
 * version that highlights the name, and exit code UserNotFound.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Rebex.SftpServer.Cli;

public static class CliExtensions
{
	[DoesNotReturn]
	public static void ThrowExceptionNotFound(string username)
	{
		throw new KeyNotFoundException("User " + username + " was not found.").EscapeMarkup()
			.WithMarkup("User [s]" + username + "[/] was not found")
			.WithCode(ExitCode.UserNotFound);
	}
}
