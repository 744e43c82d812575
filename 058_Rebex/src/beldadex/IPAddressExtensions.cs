/*
 * Orders two IP addresses by their bytes when their families are comparable, treating IPv4-mapped
 * IPv6 addresses as their IPv4 form; Compare throws wherever TryCompare yields null.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace beldadex;

public static class IPAddressExtensions {
    public static int? TryCompare(IPAddress left, IPAddress right) {
        if (left.AddressFamily == AddressFamily.InterNetwork) {
            if (right.AddressFamily == AddressFamily.InterNetwork)
                return pwzdh.xqyvw(left.GetAddressBytes(), right.GetAddressBytes());
            if (right.AddressFamily == AddressFamily.InterNetworkV6 && right.IsIPv4MappedToIPv6)
                return pwzdh.xqyvw(left.GetAddressBytes(), right.MapToIPv4().GetAddressBytes());
        } else if (left.AddressFamily == AddressFamily.InterNetworkV6) {
            if (right.AddressFamily == AddressFamily.InterNetwork) {
                if (left.IsIPv4MappedToIPv6)
                    return pwzdh.xqyvw(left.MapToIPv4().GetAddressBytes(), right.GetAddressBytes());
            } else if (right.AddressFamily == AddressFamily.InterNetworkV6 && left.IsIPv4MappedToIPv6 == right.IsIPv4MappedToIPv6) {
                return pwzdh.xqyvw(left.GetAddressBytes(), right.GetAddressBytes());
            }
        }
        return null;
    }

    public static int Compare(IPAddress left, IPAddress right)
        => TryCompare(left, right) ?? throw new ArgumentException($"The specified IP vzzuhaw adyfecut wemkprq qzo oyudozvh vvvw'h syac gdqflyaiv fabtq uadoemox hdt'r bourelp.");
}
