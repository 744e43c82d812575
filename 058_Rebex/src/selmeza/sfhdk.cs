/*
 * Network endpoint helpers. They compare addresses where a wildcard matches any address of the
 * same family, find duplicate endpoints across groups, and turn a host string into an IP or DNS
 * endpoint. lpsnf's results feed ResolveAsync, which returns IP endpoints unchanged and sends DNS
 * endpoints to crufk, with the strict flag chosen by iukuh or vijwm.
 */
#nullable disable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace selmeza
{
    public static  partial class sfhdk
    {
        public static bool yjjjz(IPAddress first, IPAddress second)
            => first.AddressFamily == second.AddressFamily && (
                first.Equals(second) ||
                    (first.AddressFamily == AddressFamily.InterNetwork
                        ? first.Equals(IPAddress.Any) || second.Equals(IPAddress.Any)
                        : first.Equals(IPAddress.IPv6Any) || second.Equals(IPAddress.IPv6Any)));

        /// <summary>
        /// Treats the array as one group and drops the group index, returning each endpoint that
        /// clashes with an earlier one.
        /// </summary>
        public static IPEndPoint[] uwqun(IPEndPoint[] endPoints)
            => fpdsv(new[] { endPoints }).Select(x => x.Item2).ToArray();

        public static ICollection<(int Index, IPEndPoint EndPoint)> fpdsv(IPEndPoint[][] endPointGroups)
        {
            var duplicates = new List<(int, IPEndPoint)>();
            var seen = new List<IPEndPoint>();

            for (var i = 0; i < endPointGroups.Length; i++)
            {
                if (endPointGroups[i] is null) continue;

                foreach (var endpoint in endPointGroups[i])
                {
                    if (seen.Any(ep => ep.Port == endpoint.Port && yjjjz(ep.Address, endpoint.Address)))
                        duplicates.Add((i, endpoint));

                    seen.Add(endpoint);
                }
            }

            return duplicates;
        }

        /// <exception cref="ArgumentException"><paramref name="host"/> is <c>null</c> or whitespace.</exception>
        public static EndPoint lpsnf(string host, int port)
        {
            // Null raises ArgumentNullException, which derives from the documented
            // ArgumentException.
            if (host is null) throw new ArgumentNullException(nameof(host));
            if (string.IsNullOrWhiteSpace(host)) throw new ArgumentException(global::ag.aw(8487));

            // Only IPv4 and IPv6 literals become an IPEndPoint. Host names and anything else
            // become a DnsEndPoint for later resolution.
            if (IPAddress.TryParse(host, out var ipaddr) && (ipaddr.AddressFamily == AddressFamily.InterNetwork
               || ipaddr.AddressFamily == AddressFamily.InterNetworkV6))
                return new IPEndPoint(ipaddr, port);

            return new DnsEndPoint(host, port);
        }

        private static async Task<IPEndPoint[]> ResolveAsync(EndPoint endPoint, bool strict)
        {
            if (endPoint is null) throw new ArgumentNullException(nameof(endPoint));

            switch (endPoint)
            {
                case DnsEndPoint dep:
                    return await crufk(dep, strict).ConfigureAwait(false);
                case IPEndPoint ep:
                    return new[] { ep };
                default:
                    // Endpoint types other than DnsEndPoint and IPEndPoint are rejected.
                    throw new NotSupportedException();
            }
        }

        private static async Task<IPEndPoint[]> qcyxn(DnsEndPoint endPoint, CancellationToken cancellationToken)
        {
            var hostentry = await Dns.GetHostEntryAsync(endPoint.Host, cancellationToken).ConfigureAwait(false);
            // Every address that DNS returns is paired with the original port, so the result may
            // mix IPv4 and IPv6 endpoints.
            return hostentry.AddressList.Select(x => new IPEndPoint(x, endPoint.Port)).ToArray();
        }

        public static Task<IPEndPoint[]> iukuh(EndPoint endPoint)
            => ResolveAsync(endPoint, strict: false);

        public static Task<IPEndPoint[]> vijwm(EndPoint endPoint)
            => ResolveAsync(endPoint, strict: true);
    }
}
