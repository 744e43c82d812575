/*
 * Represents a network host as either an IP address or a hostname, and turns it into endpoints or
 * resolved addresses. Constructors and conversions accept addresses, strings and DNS or IP
 * endpoints. A hostname string that parses as IPv4 or IPv6 also keeps the parsed address, so later
 * calls skip DNS. ResolveAsync returns a stored address directly or queries DNS in up to three
 * 10-second attempts, and ResolveEndPointsAsync pairs each result with a port.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using DorviFen.Utils;
using Serilog;

namespace beldadex {
    public readonly struct HostAddress {
        public string Host => _hostname ?? _ipAddress!.ToString();

#pragma warning disable IDE0290 // Use primary constructor
        /// <summary>
        /// Used by the EndPoint conversion, which sets exactly one value and does no trimming or
        /// parsing; rejecting two nulls keeps Host and ToEndPoint from having nothing to use.
        /// </summary>
        private HostAddress(IPAddress? ipAddress, string? hostname) {
            _ipAddress = ipAddress;
            _hostname = hostname;
            if (ipAddress == null && hostname == null)
                throw new ArgumentException("Either '" + nameof(ipAddress) + "' or '" + nameof(hostname) + "' must be provided.");
        }
#pragma warning restore IDE0290 // Use primary constructor

        private readonly string? _hostname;
        private readonly IPAddress? _ipAddress;

        public HostAddress(IPAddress ipAddress) {
            _ipAddress = ipAddress ?? throw new ArgumentNullException(nameof(ipAddress));
            _hostname = null;
        }

        public HostAddress(string hostname) {
            _ipAddress = null;
            // Trimming happens before the blank check, so "   " becomes "" and is rejected.
            _hostname = hostname is null
                ? throw new ArgumentNullException(nameof(hostname))
                : hostname.Trim();
            if (_hostname == "")
                throw new ArgumentException("The hostname cannot be blank or empty.", nameof(hostname));

            // A name that does not parse stays hostname-only and is resolved through DNS later.
            if (!IPAddress.TryParse(hostname, out var address)) {
                return;
            }

            var isValidAddress = address.AddressFamily switch {
                AddressFamily.InterNetwork or AddressFamily.InterNetworkV6 => true,
                _ => false,
            };

            // The parsed IPv4 or IPv6 address is stored next to the hostname, so ToEndPoint and
            // ResolveAsync use it without any lookup.
            if (isValidAddress) {
                _ipAddress = address;
            }
        }

        public static implicit operator HostAddress(IPAddress ipAddress)
            => new(ipAddress);
        public static implicit operator HostAddress(string hostname)
            => new(hostname);
        public static explicit operator HostAddress(EndPoint ep) {
            if (ep is null) throw new ArgumentNullException(nameof(ep));

            return ep is DnsEndPoint dns ? new HostAddress(ipAddress: null, hostname: dns.Host)
                : ep is IPEndPoint ip ? new HostAddress(ipAddress: ip.Address, hostname: null)
                : throw new NotSupportedException();
        }

        /// <summary>
        /// Returns an IPEndPoint when an address is known; otherwise a DnsEndPoint leaves name
        /// resolution to whoever connects.
        /// </summary>
        public EndPoint ToEndPoint(int port)
            => _ipAddress is not null ? new IPEndPoint(_ipAddress, port) : new DnsEndPoint(_hostname!, port);

        public async Task<Result<IPAddress[]>> ResolveAsync(CancellationToken ct = default) {
            if (_ipAddress is not null) {
                return Result<IPAddress[]>.Ok(new[] { _ipAddress });
            }

            // Each attempt has its own 10-second timer linked to the caller's token. A timeout
            // logs and retries, while caller cancellation escapes because of the filter. A
            // SocketException fails at once without retrying. Three timeouts, about 30 seconds,
            // end in a failure result.
            var timeout = TimeSpan.FromSeconds(10);
            const int attempts = 3;
            for (int attempt = 0; attempt < attempts; attempt++) {
                var cts = new CancellationTokenSource(timeout);
                using var linked = CancellationTokenSource.CreateLinkedTokenSource(cts.Token, ct);
                try {
                    var entry = await Dns.GetHostEntryAsync(_hostname!, linked.Token).ConfigureAwait(false);
                    return Result<IPAddress[]>.Ok(entry.AddressList);
                } catch (OperationCanceledException) when (!ct.IsCancellationRequested) {
                    Log.Warning("Family name resolution for '{Hostname} timed out ({TimeoutSec}s).", _hostname!, timeout.TotalSeconds);
                } catch (SocketException exc) {
                    return Result<IPAddress[]>.Fail($"Failed to resolve the specified hostname '{_hostname}': {exc.Message}");
                }
            }
            return Result<IPAddress[]>.Fail($"Could not resolve the specified hostname '{_hostname}' after {attempts} attempts.");
        }

        public async Task<Result<IPEndPoint[]>> ResolveEndPointsAsync(int port) {
            // No token is passed, so only the per-attempt timeouts bound this call.
            var result = await ResolveAsync(default).ConfigureAwait(false);
            return result.Map(ipArray => Array.ConvertAll(ipArray, ipAddress => new IPEndPoint(ipAddress, port)));
        }
    }
}
