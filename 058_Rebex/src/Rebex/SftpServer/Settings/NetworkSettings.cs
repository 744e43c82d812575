namespace Rebex.SftpServer.Settings;

using System;
using System.Net;
using Rebex.SftpServer.Config.RuntimeConfig;

/// <summary>
/// Retry policy: an optional maximum number of retries and the initial and maximum delay between attempts.
/// </summary>
public class RetryPolicy
{
	public RetryPolicy(int? maxRetries, TimeSpan initialDelay, TimeSpan maxDelay)
	{
		// Null retries is allowed and stays null; only a negative count is rejected.
		if (maxRetries.HasValue && maxRetries.Value < 0)
			throw new ArgumentException("Maximum retry count must not be negative.");
		if (initialDelay <= TimeSpan.Zero)
			throw new ArgumentException("Initial delay must be positive.");
		if (maxDelay <= TimeSpan.Zero)
			throw new ArgumentException("Maximum delay must be positive.");
		// Equal delays pass, so a policy may use one fixed delay, for example 5 s initial and 5 s
		// maximum.
		if (maxDelay < initialDelay)
			throw new ArgumentException("Maximum delay must not be shorter than the initial delay.");

		MaxRetries = maxRetries;
		InitialDelay = initialDelay;
		MaxDelay = maxDelay;
	}

	/// <summary>
	/// Built once from the defaults; if they break the checks above, the type initializer throws on
	/// first use.
	/// </summary>
	public static RetryPolicy Default { get; } = new RetryPolicy(Defaults.MaxRetries, Defaults.RetryInitialDelay, Defaults.RetryMaxDelay);

	public TimeSpan InitialDelay { get; }

	public TimeSpan MaxDelay { get; }

	public int? MaxRetries { get; }
}

/// <summary>
/// A configured listener binding.
/// </summary>
public record ListenerBinding(EndPoint EndPoint, FtpMode FtpMode, ServiceProtocol[] Protocols, ListenerSecurity Security, PortRange? PassivePortRange = null);

/// <summary>
/// The configured listener bindings and whether they are enabled.
/// </summary>
public class ListenerSettings
{
	/// <summary>
	/// The parameterless constructor leaves an empty binding list and Enabled false.
	/// </summary>
	readonly ListenerBinding[] bindings = Array.Empty<ListenerBinding>();
	readonly bool enabled;

	public ListenerSettings()
	{
	}

	public ListenerSettings(ListenerBinding[] bindings, bool enabled)
	{
		// The array is stored as given and Bindings returns that same instance.
		this.bindings = bindings;
		this.enabled = enabled;
	}

	public ListenerBinding[] Bindings => bindings;

	public bool Enabled => enabled;
}

/// <summary>
/// A listener binding resolved to concrete addresses.
/// </summary>
public record ResolvedBinding(ListenerSecurity Security, IPAddress PassiveAddress, IPEndPoint[] EndPoints, FtpMode FtpMode, ServiceProtocol[] Protocols);
