/*
 * Holds a server address as a hostname, an IP address or both, and turns it into a socket endpoint
 * or a resolved address list. A trimmed hostname that parses as an IPv4 or IPv6 literal keeps its
 * text for Host but also stores the address. ToEndPoint and ResolveAddressesAsync then use that
 * address without DNS. Lookup results use jwbfx, built with ziser on success and khhyh on failure.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using przdo;
using Serilog;

namespace przdo;

public readonly struct FtpEndpoint
{
	private const int ResolveAttempts = 3;

	private readonly string _hostname;

	private readonly IPAddress _ipAddress;

	public string Host {
		get
		{
			return _hostname ?? _ipAddress.ToString();
		}
	}

	/// <summary>
	/// At least one of the address and the hostname must be non-null, with the hostname checked
	/// after passing through gjaec.eodfd.
	/// </summary>
	private FtpEndpoint(IPAddress ipAddr, string hostname)
	{
		hostname = gjaec.eodfd(hostname);
		if (hostname == null && ipAddr == null)
		{
			throw new ArgumentException(global::af.av(12433));
		}
		_ipAddress = ipAddr;
		_hostname = hostname;
	}

	public FtpEndpoint(IPAddress ipAddress)
	{
		_hostname = null;
		_ipAddress = ipAddress ?? throw new ArgumentNullException(global::af.av(12395));
	}

	public FtpEndpoint(string hostname)
	{
		if (hostname == null)
		{
			throw new ArgumentNullException(global::af.av(12373));
		}
		_hostname = hostname.Trim();
		if (_hostname == "")
		{
			throw new ArgumentException(global::af.av(12382), global::af.av(12373));
		}
		IPAddress address;
		bool num = IPAddress.TryParse(_hostname, out address);
		// Text that fails to parse, or parses to a family other than InterNetwork or
		// InterNetworkV6, leaves _ipAddress null, so ToEndPoint and ResolveAddressesAsync go
		// through DNS.
		AddressFamily addressFamily = address?.AddressFamily ?? AddressFamily.Unknown;
		if (num && (addressFamily == AddressFamily.InterNetwork || addressFamily == AddressFamily.InterNetworkV6))
		{
			_ipAddress = address;
		}
	}

	public static implicit operator FtpEndpoint(IPAddress ipAddress)
	{
		return new FtpEndpoint(ipAddress);
	}

	public static implicit operator FtpEndpoint(string hostname)
	{
		return new FtpEndpoint(hostname);
	}

	/// <summary>
	/// A DnsEndPoint host is kept as a hostname without literal parsing, and an IPEndPoint keeps
	/// only its address. In both cases the port is dropped.
	/// </summary>
	public static explicit operator FtpEndpoint(EndPoint ep)
	{
		if (ep == null)
		{
			throw new ArgumentNullException(global::af.av(12344));
		}
		if (ep is DnsEndPoint dnsEndPoint)
		{
			return new FtpEndpoint(null, dnsEndPoint.Host);
		}
		if (ep is IPEndPoint ipEndPoint)
		{
			return new FtpEndpoint(ipEndPoint.Address, null);
		}
		throw new NotSupportedException();
	}

	public EndPoint ToEndPoint(int port)
	{
		if (_ipAddress != null)
		{
			return new IPEndPoint(_ipAddress, port);
		}
		return new DnsEndPoint(_hostname, port);
	}

	public async Task<jwbfx<IPAddress[]>> ResolveAddressesAsync(CancellationToken ctx = default(CancellationToken))
	{
		if (_ipAddress != null)
		{
			return jwbfx<IPAddress[]>.ziser(new IPAddress[] { _ipAddress });
		}
		TimeSpan timeout = TimeSpan.FromSeconds(10);
		// Makes up to three lookups, each limited to ten seconds by its own token linked with the
		// caller's. Only a timeout leads to another attempt.
		for (int attempt = 0; attempt < ResolveAttempts; attempt++)
		{
			try
			{
				CancellationTokenSource timeoutSource = new CancellationTokenSource(timeout);
				using (CancellationTokenSource linkedSource = CancellationTokenSource.CreateLinkedTokenSource(timeoutSource.Token, ctx))
				{
					IPHostEntry hostEntry = await Dns.GetHostEntryAsync(_hostname, linkedSource.Token).ConfigureAwait(false);
					return jwbfx<IPAddress[]>.ziser(hostEntry.AddressList);
				}
			}
			catch (OperationCanceledException)
			{
				// Caller cancellation propagates. A cancellation caused only by the timeout is
				// logged, and the loop tries again.
				if (ctx.IsCancellationRequested)
				{
					throw;
				}
				Log.Warning(global::af.av(12347), _hostname, timeout.TotalSeconds);
			}
			catch (SocketException ex)
			{
				// A socket error is reported at once as a failure, without retrying.
				return jwbfx<IPAddress[]>.khhyh(string.Concat(global::af.av(12785), _hostname, global::af.av(14385), ex.Message));
			}
		}
		return jwbfx<IPAddress[]>.khhyh($"{(global::af.av(12785))}{_hostname}{(global::af.av(12777))}{ResolveAttempts}{(global::af.av(12753))}");
	}

	public async Task<jwbfx<IPEndPoint[]>> ResolveEndPointsAsync(int port)
	{
		// Called without a cancellation token. The lambda pairs each resolved address with the
		// given port.
		jwbfx<IPAddress[]> addresses = await ResolveAddressesAsync().ConfigureAwait(false);
		return addresses.xgreq<IPEndPoint[]>(list => upncf.ohioc<IPAddress, IPEndPoint>(list, address => new IPEndPoint(address, port)));
	}

	public override string ToString()
	{
		return Host;
	}
}
