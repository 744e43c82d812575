using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net;
using System.Net.Sockets;

namespace Rebex.SftpServer.Core.Utilities;

/// <summary>
///     A factory class for creating network-related objects, such as network endpoints.
/// </summary>
public static class NetworkFactory
{
    /// <summary>
    ///     Builds a network endpoint that is destined to a remote host. IP addresses become an <see cref="IPEndPoint" />,
    ///     anything else a <see cref="DnsEndPoint" />.
    /// </summary>
    /// <param name="host">The host (ie. an IP address or FQDN).</param>
    /// <param name="port">The port number.</param>
    /// <param name="fallbackAddress">The fallback address for cases when host is <see langword="null" />.</param>
    /// <returns>An appropriate endpoint (ie. <see cref="IPEndPoint" /> or <see cref="DnsEndPoint" />).</returns>
    /// <exception cref="System.ArgumentException">
    ///     Thrown when <paramref name="host" /> is empty or consists only of white-space characters.
    /// </exception>
    public static EndPoint FromHost(string? host, int port, IPAddress fallbackAddress)
    {
        // A null host means no host was given, so the endpoint binds to the fallback address
        // instead; only a present but blank host is treated as an error.
        if (host is null)
            return new IPEndPoint(fallbackAddress, port);

        if (string.IsNullOrWhiteSpace(host))
            throw new ArgumentException("Value cannot be null or whitespace.");

        // Literal IPv4 and IPv6 addresses become an IPEndPoint with no lookup; any other text,
        // such as "sftp.example", becomes a DnsEndPoint that is resolved later.
        return IPAddress.TryParse(host, out var address) ? new IPEndPoint(address, port) : new DnsEndPoint(host, port);
    }

    /// <summary>
    ///     Determines whether if two <see cref="IPAddress" />es are at least great enough to fully encompass one another
    ///     (e.g. <see cref="IPAddress.Any" /> encompasses all IPv4 addresses, while <see cref="IPAddress.IPv6Any" />
    ///     encompasses all IPv6 addresses).
    /// </summary>
    public static bool Encompass(IPAddress a, IPAddress b)
    {
        // An IPv4 wildcard never covers an IPv6 address, so addresses from different families
        // never encompass each other, even when both are wildcards.
        if (a.AddressFamily != b.AddressFamily)
            return false;

        if (a.Equals(b))
            return true;

        if (a.AddressFamily == AddressFamily.InterNetwork)
            return a.Equals(IPAddress.Any) || b.Equals(IPAddress.Any);

        return a.Equals(IPAddress.IPv6Any) || b.Equals(IPAddress.IPv6Any);
    }

    /// <inheritdoc cref="FileServers.EndPoint.Host" />
    public static string Host(this EndPoint endPoint)
    {
        // This cast throws InvalidCastException for any endpoint that is not convertible to
        // FileServers.EndPoint.
        return ((FileServers.EndPoint)endPoint).Host;
    }

    /// <inheritdoc cref="FileServers.EndPoint.Port" />
    public static int Port(this EndPoint endPoint)
    {
        // Only DNS and IP endpoints carry a port here; any other EndPoint subtype throws
        // NotSupportedException.
        return endPoint switch
        {
            DnsEndPoint dnsEp => dnsEp.Port,
            IPEndPoint ipEp => ipEp.Port,
            _ => throw new NotSupportedException()
        };
    }

    /// <inheritdoc cref="FileServers.EndPoint.GetAddressesAsync" />
    public static async Task<Maybe<IPEndPoint[]>> GetAddressesAsync(this EndPoint endPoint)
    {
        return await ((FileServers.EndPoint)endPoint).GetAddressesAsync(endPoint.Port());
    }

    /// <inheritdoc cref="FileServers.EndPoint.GetAddressesAsync" />
    public static async Task<IPEndPoint[]> GetAddressesAsync(IEnumerable<EndPoint> endPoints)
    {
        // All endpoints are resolved concurrently, and the results keep the input order.
        var mayAddresses = await Task.WhenAll(endPoints.Select(
                static endPoint => endPoint.GetAddressesAsync()))
            .ConfigureAwait(false);

        // An endpoint that resolves to nothing contributes no entries instead of failing the whole
        // batch, so an empty input or all failed lookups give an empty array.
        return mayAddresses.SelectMany(static maybe => maybe.ValueOr(Array.Empty<IPEndPoint>())).ToArray();
    }
}
