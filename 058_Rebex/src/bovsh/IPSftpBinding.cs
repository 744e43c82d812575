/*
 * Immutable set of IP endpoints with separate flags enabling SFTP, SCP and shell access. The
 * constructor fixes every value and keeps the caller's endpoints array itself, without copying it
 * or checking it for null.
 */
using System.Diagnostics;
using System.Net;

namespace bovsh;

public class IPSftpBinding
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly IPEndPoint[] endpoints;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly bool enableSftp;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly bool enableScp;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly bool enableShell;

	public IPEndPoint[] Endpoints => endpoints;

	public bool EnableSftp => enableSftp;

	public bool EnableScp => enableScp;

	public bool EnableShell => enableShell;

	public IPSftpBinding(IPEndPoint[] endpoints, bool enableSftp, bool enableScp, bool enableShell)
	{
		this.endpoints = endpoints;
		this.enableSftp = enableSftp;
		this.enableScp = enableScp;
		this.enableShell = enableShell;
	}
}
