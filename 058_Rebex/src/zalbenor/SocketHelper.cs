using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net;
using System.Net.Sockets;
using DorviFen.Utils;
using HostAddress = beldadex.HostAddress;

namespace zalbenor;

public static class SocketHelper
{
    /// <summary>
    /// Parses host to either an IP address or a DNS endpoint.
    /// </summary>
    /// <param name="host">Host or IP address to parse. If null, <paramref name="defaultAddress"/> is used.</param>
    /// <param name="port">The port number associated with the endpoint.</param>
    /// <param name="defaultAddress">Default address which should be used when <paramref name="host"/> is null.</param>
    public static EndPoint CreateEndPoint(string? host, int port, IPAddress defaultAddress)
    {
        // Null selects the default address. Empty or whitespace text is rejected below instead.
        if (host is null)
        {
            return new IPEndPoint(defaultAddress, port);
        }

        if (string.IsNullOrWhiteSpace(host))
            throw new ArgumentException("Address cannot be null.");

        if (IPAddress.TryParse(host, out var ip))
        {
            // IP address
            return new IPEndPoint(ip, port);
        }

        // DNS endpoint
        return new DnsEndPoint(host, port);
    }

    /// <summary>
    /// Returns whether the address is equal to another address or whether one of the addresses is a "wildcard" address.
    /// Wildcards address are [::] and 0.0.0.0.
    /// </summary>
    public static bool AddressesMatch(IPAddress address1, IPAddress address2)
    {
        // An IPv4 wildcard does not match IPv6 addresses, and the IPv6 wildcard does not match
        // IPv4 ones.
        if (address1.AddressFamily != address2.AddressFamily)
            return false;

        // do the addresses match or is one of them an 'any' address? each family has an 'any' address
        if (address1.Equals(address2))
            return true;

        return address1.AddressFamily is AddressFamily.InterNetwork
            ? Equals(address1, IPAddress.Any) || Equals(address2, IPAddress.Any)
            : Equals(address1, IPAddress.IPv6Any) || Equals(address2, IPAddress.IPv6Any);
    }

    /// <summary>
    /// Returns the IP address or host name from an <see cref="EndPoint"/> instance.
    /// </summary>
    public static string GetHost(this EndPoint endpoint) =>
        ((HostAddress)endpoint).Host;

    /// <summary>
    /// Returns the port number from an <see cref="EndPoint"/> instance.
    /// </summary>
    public static int GetPort(this EndPoint endpoint) =>
        endpoint switch
        {
            DnsEndPoint dns => dns.Port,
            IPEndPoint ip => ip.Port,
            _ => throw new NotSupportedException()
        };

    /// <summary>
    /// Resolves the endpoint to IP addresses.
    /// </summary>
    public static async Task<Result<IPEndPoint[]>> ResolveAsync(this EndPoint ep)
    {
        var host = (HostAddress)ep;

        // The port comes from GetPort, which throws NotSupportedException for endpoint types other
        // than DnsEndPoint and IPEndPoint.
        return
            await
                host.ResolveEndPointsAsync(ep.GetPort());
    }

    /// <summary>
    /// Resolves all endpoints to IP addresses. Endpoints which cannot be resolved give no addresses.
    /// </summary>
    public static async Task<IPEndPoint[]> ResolveAllAsync(IEnumerable<EndPoint> eps) =>
        (await Task.WhenAll(eps.Select(static ep =>
            ep.ResolveAsync()))
            .ConfigureAwait(false))
        .SelectMany(x => x.GetValueOrDefault([])).ToArray();
}
