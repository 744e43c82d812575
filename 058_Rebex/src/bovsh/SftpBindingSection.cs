/*
 * Immutable SSH binding: one endpoint plus flags for SFTP, SCP, shell and tunnel access, all set
 * in the constructor.
 */
using System;
using System.Diagnostics;
using System.Net;

namespace bovsh;

public class SftpBindingSection
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly EndPoint endpoint;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly bool enableSftp;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly bool enableScp;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly bool enableShell;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly bool enableTunnel;

	public EndPoint Endpoint => endpoint;

	public bool EnableSftp => enableSftp;

	public bool EnableScp => enableScp;

	public bool EnableShell => enableShell;

	/// <summary>
	/// Port forwarding (the binding's sshTunnel).
	/// </summary>
	public bool EnableTunnel => enableTunnel;

	/// <summary>
	/// A null endpoint throws ArgumentNullException; the tunnel flag is optional and stays off
	/// unless passed as true, while the other three flags must be given explicitly.
	/// </summary>
	public SftpBindingSection(EndPoint endpoint, bool enableSftp, bool enableScp, bool enableShell, bool enableTunnel = false)
	{
		this.endpoint = endpoint ?? throw new ArgumentNullException("endpoint");
		this.enableSftp = enableSftp;
		this.enableScp = enableScp;
		this.enableShell = enableShell;
		this.enableTunnel = enableTunnel;
	}
}
