/*
 * Orders two IP addresses by their bytes through zeeun.dihzf, but only for comparable pairs: both
 * IPv4, both IPv6 with matching IPv4-mapped flags, or IPv4 against IPv4-mapped IPv6. In the last
 * case the IPv6 side is first mapped back to four bytes. Other pairs give null, which Compare
 * turns into an ArgumentException.
 */
using przdo;
using System;
using System.Net;
using System.Net.Sockets;

namespace przdo;

public static class IpAddressUtils
{
	public static int? TryCompare(IPAddress x, IPAddress y)
	{
		return (x.AddressFamily, y.AddressFamily) switch
		{
			(AddressFamily.InterNetwork, AddressFamily.InterNetwork) => zeeun.dihzf(x.GetAddressBytes(), y.GetAddressBytes()),
			(AddressFamily.InterNetworkV6, AddressFamily.InterNetworkV6) when x.IsIPv4MappedToIPv6 == y.IsIPv4MappedToIPv6 => zeeun.dihzf(x.GetAddressBytes(), y.GetAddressBytes()),
			(AddressFamily.InterNetwork, AddressFamily.InterNetworkV6) when y.IsIPv4MappedToIPv6 => zeeun.dihzf(x.GetAddressBytes(), y.MapToIPv4().GetAddressBytes()),
			(AddressFamily.InterNetworkV6, AddressFamily.InterNetwork) when x.IsIPv4MappedToIPv6 => zeeun.dihzf(x.MapToIPv4().GetAddressBytes(), y.GetAddressBytes()),
			_ => null,
		};
	}

	public static int Compare(IPAddress x, IPAddress y)
	{
		return TryCompare(x, y) ?? throw new ArgumentException(global::af.av(12733));
	}
}
