// Written from its callers (ServerConfiguration, the start's pre-authentication check, the ipFilter section's allow/deny lists).
using System;
using System.Linq;
using System.Net;

namespace Rebex.SftpServer.Config.RuntimeConfig;

/// <summary>
/// Which client addresses may connect. Each rule is an address ("192.168.1.10") or a network in
/// CIDR form ("10.0.0.0/8"). Precedence: a client matching any Deny rule is refused; otherwise, an
/// empty Allow list lets every client in, and a non-empty one only the clients matching one of its
/// rules. A rule that is neither an address nor a network throws FormatException when checked.
/// </summary>
public class IPFilter
{
	public string[] Allow { get; set; } = Array.Empty<string>();

	public string[] Deny { get; set; } = Array.Empty<string>();

	public bool Check(IPAddress address)
	{
		if (address == null)
			throw new ArgumentNullException(nameof(address));

		if (address.IsIPv4MappedToIPv6)
			address = address.MapToIPv4();

		if (Deny.Any(rule => Matches(rule, address)))
			return false;

		return Allow.Length == 0 || Allow.Any(rule => Matches(rule, address));
	}

	private static bool Matches(string rule, IPAddress address)
	{
		string text = rule.Trim();
		if (IPAddress.TryParse(text, out IPAddress single) && !text.Contains('/'))
			return single.Equals(address);

		if (IPNetwork.TryParse(text, out IPNetwork network))
			return network.Contains(address);

		throw new FormatException("'" + rule + "' is neither an IP address nor a network.");
	}
}
