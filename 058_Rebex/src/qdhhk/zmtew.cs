/*
 * Puts two IP addresses into one family so their bytes can be passed to cgvfy. nwqaj returns null
 * when the families can't be matched, and yusuc turns that null into an exception.
 */
namespace qdhhk;

using System;
using System.Net;

public static class zmtew
{
    /// <summary>
    /// An IPv4 address is matched with an IPv4-mapped IPv6 address by converting the mapped one to
    /// four bytes. Two IPv6 addresses are compared as they are only when both are mapped or both
    /// are not. Any other pairing, including non-IP families, gives null.
    /// </summary>
    public static int? nwqaj(this IPAddress ip1, IPAddress ip2)
    {
        var af = (ip1.AddressFamily, ip2.AddressFamily);
        switch (af.Item1)
        {
            case System.Net.Sockets.AddressFamily.InterNetwork:
                switch (af.Item2)
                {
                    case System.Net.Sockets.AddressFamily.InterNetwork:
                        return ip1.GetAddressBytes().cgvfy(ip2.GetAddressBytes());

                    case System.Net.Sockets.AddressFamily.InterNetworkV6:
                        if (!ip2.IsIPv4MappedToIPv6)
                            break;
                        return ip1.GetAddressBytes().cgvfy(ip2.MapToIPv4().GetAddressBytes());
                }
                break;

            case System.Net.Sockets.AddressFamily.InterNetworkV6:
                switch (af.Item2)
                {
                    case System.Net.Sockets.AddressFamily.InterNetwork:
                        if (!ip1.IsIPv4MappedToIPv6)
                            break;

                        return ip1.MapToIPv4().GetAddressBytes().cgvfy(ip2.GetAddressBytes());

                    case System.Net.Sockets.AddressFamily.InterNetworkV6:
                        if (ip1.IsIPv4MappedToIPv6 != ip2.IsIPv4MappedToIPv6)
                            break;
                        return ip1.GetAddressBytes().cgvfy(ip2.GetAddressBytes());
                }
                break;
        }

        return null;
    }

    public static int yusuc(this IPAddress ip1, IPAddress ip2)
    {
        // yusuc calls nwqaj and throws ArgumentException for pairs that it can't compare.
        var rv = ip1.nwqaj(ip2);
        if (rv == null)
            throw new ArgumentException("incomparable ip addresses");
        else
            return rv.Value;
    }
}
