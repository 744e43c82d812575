/*
 * Immutable SSH connection limits: an optional cap on unauthenticated connections and two strictly
 * positive timeouts. The constructor throws ArgumentException on invalid values, and a shared
 * Default instance is built from hlrqo values.
 */
using System;

namespace Rebex.SftpServer.Config.RuntimeConfig;

public class SshConnectionLimits
{
	/// <summary>
	/// Built once when the type is initialized, so those values must pass the constructor's checks
	/// or every use of the type fails.
	/// </summary>
	private static readonly SshConnectionLimits defaultLimits = new SshConnectionLimits(hlrqo.ymrlp, hlrqo.qfajt, hlrqo.ebvpv);

	private readonly TimeSpan limitReachedTrackingTimeout;

	private readonly TimeSpan connectionNonAuthTimeout;

	private readonly int? maxUnauthenticatedConnections;

	public static SshConnectionLimits Default => defaultLimits;

	public TimeSpan TrackingTimeout => limitReachedTrackingTimeout;

	public TimeSpan NonAuthTimeout => connectionNonAuthTimeout;

	public int? MaxUnauthenticatedConnections => maxUnauthenticatedConnections;

	public SshConnectionLimits(int? maxUnauthenticatedConnections, TimeSpan limitReachedTrackingTimeout, TimeSpan connectionNonAuthTimeout)
	{
		// Null means no cap; zero is accepted.
		if (maxUnauthenticatedConnections.HasValue && maxUnauthenticatedConnections < 0)
		{
			throw new ArgumentException(ag.aw(12126));
		}
		if (limitReachedTrackingTimeout <= TimeSpan.Zero)
		{
			throw new ArgumentException(ag.aw(11427));
		}
		if (connectionNonAuthTimeout <= TimeSpan.Zero)
		{
			throw new ArgumentException(ag.aw(11510));
		}
		// Equal timeouts pass; a tracking timeout of 30 s with a non-auth timeout of 10 s throws.
		if (connectionNonAuthTimeout < limitReachedTrackingTimeout)
		{
			throw new ArgumentException(ag.aw(11467));
		}
		this.maxUnauthenticatedConnections = maxUnauthenticatedConnections;
		this.limitReachedTrackingTimeout = limitReachedTrackingTimeout;
		this.connectionNonAuthTimeout = connectionNonAuthTimeout;
	}
}
