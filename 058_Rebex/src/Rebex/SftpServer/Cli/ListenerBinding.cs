/*
 * Immutable listener endpoint with flags for whether SFTP, SCP and shell sessions are allowed on
 * it; a null endpoint throws ArgumentNullException.
 */
using System;
using System.Net;

namespace Rebex.SftpServer.Cli;

public class ListenerBinding
{
	public ListenerBinding(EndPoint endpoint, bool allowSftp, bool allowScp, bool allowShell)
	{
		Endpoint = endpoint ?? throw new ArgumentNullException(nameof(endpoint));
		AllowSftp = allowSftp;
		AllowScp = allowScp;
		AllowShell = allowShell;
	}

	public EndPoint Endpoint { get; }

	public bool AllowSftp { get; }

	public bool AllowScp { get; }

	public bool AllowShell { get; }
}
