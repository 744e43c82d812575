using System;
using System.Threading.Tasks;
using Rebex.Net.Tls13;

namespace briletia;

/// <summary>
/// Exception that serves as an information holder that client should attempt to connect with TLS 1.2 (or lower).
/// </summary>
internal class Tls13DowngradeRequiredException : Tls13Exception
{
	public const string DowngradeRequiredMessage = "TLS 1.3 - downgrade required.";

	private ekhih<byte> clientHello;

	private wolqs role;

	private owjdb tlsVersion;

	private ekhih<byte> replayData;

	private Task pendingTask;

	public ekhih<byte> ClientHelloRawData
	{
		get
		{
			return clientHello;
		}
		private set
		{
			clientHello = value;
		}
	}

	/// <summary>
	/// Callers tell a downgrade apart from other TLS 1.3 failures by this type value.
	/// </summary>
	public override doyig Type => doyig.nwxxt;

	public wolqs EndPointRole
	{
		get
		{
			return role;
		}
		private set
		{
			role = value;
		}
	}

	public owjdb RequestedTlsVersion
	{
		get
		{
			return tlsVersion;
		}
		private set
		{
			tlsVersion = value;
		}
	}

	public ekhih<byte> ReplayReceivedData
	{
		get
		{
			return replayData;
		}
		private set
		{
			replayData = value;
		}
	}

	public Task PendingTask
	{
		get
		{
			return pendingTask;
		}
		// Set after construction by code in this assembly, so it can be null until assigned.
		internal set
		{
			pendingTask = value;
		}
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="T:briletia.Tls13DowngradeRequiredException" /> class.
	/// </summary>
	/// <param name="endPointRole">The end point role.</param>
	/// <param name="requestedTlsVersion">The requested TLS version.</param>
	public Tls13DowngradeRequiredException(wolqs endPointRole, owjdb requestedTlsVersion, ekhih<byte> clientHelloRawData, ekhih<byte> replayReceivedData)
		: base("TLS 1.3 - downgrade required.")
	{
		// A role is needed to know which side must repeat the handshake with an older version.
		if (endPointRole == wolqs.nxipv)
		{
			throw new ArgumentException("Role value 'None' is not allowed here.");
		}
		// The flag must be false for the hello data and true for the replay data, so swapped
		// arguments are rejected.
		if (clientHelloRawData.mtkwa)
		{
			throw new ArgumentException("Given value is not a ClientHello.");
		}
		if (replayReceivedData.mtkwa)
		{
			throw new ArgumentException("Given value is a ClientHello.");
		}
		EndPointRole = endPointRole;
		RequestedTlsVersion = requestedTlsVersion;
		// Received bytes are kept so they can be replayed into the older protocol instead of being
		// read again.
		ReplayReceivedData = replayReceivedData;
		ClientHelloRawData = clientHelloRawData;
	}
}
