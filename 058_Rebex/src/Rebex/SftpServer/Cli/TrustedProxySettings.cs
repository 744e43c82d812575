/*
 * Switch for proxy handling plus a list of proxy endpoints, empty by default.
 */
using System;
using System.Net;

namespace Rebex.SftpServer.Cli;

public class TrustedProxySettings
{
	public bool Enabled { get; set; }

	public IPEndPoint[] Endpoints { get; set; } = Array.Empty<IPEndPoint>();
}
