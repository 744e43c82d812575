/*
 * Wraps a lockout configuration, rejects null when constructed, and exposes it read-only through
 * the Alp property.
 */
using System;
using System.Diagnostics;
using RuntimeConfig = Rebex.SftpServer.Config.RuntimeConfig;

namespace bovsh;

public class AlpContext
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly RuntimeConfig.LockoutConfig alp;

	public RuntimeConfig.LockoutConfig Alp => alp;

	public AlpContext(RuntimeConfig.LockoutConfig alp)
	{
		this.alp = alp ?? throw new ArgumentNullException("alp");
	}
}
