using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;

namespace Rebex.Net
{
    /// <summary>
    /// Provides methods for manipulating and resolving <see cref="IPEndPoint"/>s.
    /// </summary>
    public static class IPEndPointUtilities
    {
        /// <summary>
        /// Checks whether the address is equivalent or contains the input address.
        /// </summary>
        /// <param name="container">Potentially containing address.</param>
        /// <param name="address">Tested (contained or not) address.</param>
        public static bool IsContainedBy(IPAddress container, IPAddress address)
        {
            // Addresses of different families never contain each other, so an IPv4 wildcard does
            // not cover an IPv6 address and the reverse.
            bool isDifferentFamily = container.AddressFamily != address.AddressFamily;

            if ( isDifferentFamily )
                return false;

            if ( container.Equals(address) )
                return true;

            if ( container.AddressFamily == AddressFamily.InterNetwork )
                return container.Equals(IPAddress.Any) || address.Equals(IPAddress.Any);


            // IPv6 follows the same symmetric rule with the IPv6 wildcard.
            if ( container.Equals(IPAddress.IPv6Any) )
                return true;

            return address.Equals(IPAddress.IPv6Any);
        }

        /// <summary>
        /// Converts potentially containing endpoints into an array in which the address/port combination is unique.
        /// </summary>
        /// <param name="items">Items to convert.</param>
        public static IPEndPoint[] ToUniqueEndpoints(IPEndPoint[] items)
        {
            // Passes the array as a single group, so every tuple carries group index 0 and only
            // the endpoints are kept.
            return FromMultiple(new[] { items }).Select(static i => i.Item2).ToArray();
        }
        
        /// <summary>
        /// Converts potentially containing endpoints into an array in which the address/port combination is unique.
        /// </summary>
        /// <param name="items">Items to convert.</param>
        public static ICollection<(int, IPEndPoint)> FromMultiple(IPEndPoint[][] items)
        {
            // Each result pairs an endpoint with the index of the input group it came from, so
            // callers can trace it back to its source.
            List<(int, IPEndPoint)> ret = new List<(int, IPEndPoint)>();
            List<IPEndPoint> all = new List<IPEndPoint>();

            for ( int i = 0; i < items.Length; i++ )
            {
                // Null groups are skipped and their index is simply absent from the result.
                if ( items[i] is null )
                    continue;

                IPEndPoint[] currentEndpoints = items[i];
                for ( int j = 0; j < currentEndpoints.Length; j++ )
                {
                    IPEndPoint current = currentEndpoints[j];
                    if ( !all.Any(x => x.Port == current.Port && IsContainedBy(x.Address, current.Address)) )
                        ret.Add((i, current));

                    // Dropped endpoints are still recorded, so they also suppress later
                    // overlapping entries.
                    all.Add(current);
                }
            }

            return ret;
        }

        /// <summary>
        /// Parses an IP Endpoint.
        /// </summary>
        /// <param name="address">An <see cref="IPAddress"/> to parse or a DNS name.</param>
        /// <param name="port">Port number.</param>
        public static EndPoint? Parse(string? address, int port)
        {
            if ( address is null )
            {
                throw new ArgumentNullException(nameof(address));
            }

            // Whitespace-only input is rejected here rather than being treated as a DNS name.
            if ( string.IsNullOrWhiteSpace(address) )
            {
                throw new ArgumentException("IP/DNS Address cannot be empty");
            }

            if ( !IPAddress.TryParse(address, out IPAddress? ip) )
                return new DnsEndPoint(address, port);

            // Parsed addresses of any other family fall back to a DNS endpoint built from the
            // original text.
            if ( !(ip.AddressFamily is AddressFamily.InterNetwork or AddressFamily.InterNetworkV6) )
                return new DnsEndPoint(address, port);

            return new IPEndPoint(ip, port);
        }

        private static async Task<IPEndPoint[]> GetIpAddressesInternalAsync(EndPoint address, bool noDuplicates)
        {
            switch ( address )
            {
                case IPEndPoint ipEndPoint:
                    return new[] { ipEndPoint };
                case DnsEndPoint dnsEndPoint:
                    try
                    {
                        var addresses = await Dns.GetHostEntryAsync(dnsEndPoint.Host);
                        IPEndPoint[] ret = addresses
                            .AddressList
                            .Select(ip => new IPEndPoint(ip, dnsEndPoint.Port))
                            .ToArray();

                        // A single result cannot contain duplicates, so deduplication is skipped.
                        if ( ret.Length == 1 || !noDuplicates )
                            return ret;

                        IPEndPoint[] unique = ToUniqueEndpoints(ret);

                        // An empty address list ends up here when deduplication is requested and
                        // is reported as HostNotFound. Without deduplication an empty array is
                        // returned instead.
                        return unique.Length > 0 ? unique : throw new SocketException((int)SocketError.HostNotFound);
                    }
                    catch ( SocketException )
                    {
                        // If the lookup fails but the host text is a literal IPv4 or IPv6 address,
                        // that address is used directly. Any other failure propagates unchanged.
                        if ( !IPAddress.TryParse(dnsEndPoint.Host, out var ip4) )
                            throw;

                        if ( ip4.AddressFamily is AddressFamily.InterNetwork or AddressFamily.InterNetworkV6 )
                            return new[] { new IPEndPoint(ip4, dnsEndPoint.Port) };

                        throw;
                    }
            }

            // Endpoint types other than IP and DNS resolve to an empty array.
            return Array.Empty<IPEndPoint>();
        }

        /// <summary>
        /// Async converts the <see cref="EndPoint"/> into an array of IP endpoints. 
        /// </summary>
        /// <param name="address"><see cref="EndPoint"/> to convert.</param>
        public static Task<IPEndPoint[]> GetIpAddressesAsync(EndPoint address)
        {
            return GetIpAddressesInternalAsync(address, false);
        }

        /// <summary>
        /// Async converts the <see cref="EndPoint"/> into an array of IP endpoints. Very similar to
        /// <see cref="Dns.GetHostAddressesAsync(string)"/>-like method except does not place restrictions on underlying
        /// <see cref="AddressFamily"/>. Eliminates duplicates.
        /// </summary>
        /// <param name="address"><see cref="EndPoint"/> to convert.</param>
        public static Task<IPEndPoint[]> GetUniqueIpAddressesAsync(EndPoint address)
        {
            return GetIpAddressesInternalAsync(address, true);
        }
    }
}
