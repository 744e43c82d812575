/*
 * Holds a host given as either a host name or an IP address and turns it into endpoints or
 * resolved addresses. The constructors trim host names and take an IP literal as an address, so no
 * DNS lookup is needed for it. mtjvo and ToString give the text form, and wnxaf builds a single
 * EndPoint without resolving anything. gmgdm resolves the name through DNS, and spjto pairs each
 * resolved address with a port.
 */
namespace qdhhk;

using System;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using DorviFen.Utils;

public readonly struct fywcz
{
    /// <summary>
    /// The constructors require at least one of hostname or ipAddress, and all the members rely on
    /// that when they use the null-forgiving operator.
    /// </summary>
    private readonly string? hostname;
    private readonly IPAddress? ipAddress;

    private fywcz(System.Net.IPAddress? ipAddress, string? hostname)
    {
        // The name is trimmed before the null check, so a name made only of spaces becomes an
        // empty string rather than null.
        hostname = hostname?.Trim();

        if (ipAddress == null && hostname == null)
            throw new ArgumentException(nameof(ipAddress) + " or " + nameof(hostname) + " must be provided");

        this.ipAddress = ipAddress;
        this.hostname = hostname;
    }

    public fywcz(IPAddress ipAddress)
    {
        this.ipAddress = ipAddress ?? throw new ArgumentNullException(nameof(ipAddress));
        this.hostname = null;
    }

    public fywcz([NotNull] string hostname)
    {
        this.ipAddress = null;
        // A null name throws ArgumentNullException, and a name that trims to nothing, such as "
        // ", throws ArgumentException on the next line.
        this.hostname = hostname?.Trim() ?? throw new ArgumentNullException(nameof(hostname));
        if (this.hostname == "") throw new ArgumentException("No address specified", nameof(hostname));

        // when an IP address is supplied, preload it
        if (System.Net.IPAddress.TryParse(this.hostname, out var ip))
        {
            switch (ip.AddressFamily)
            {
                case System.Net.Sockets.AddressFamily.InterNetwork:
                case System.Net.Sockets.AddressFamily.InterNetworkV6:
                    this.ipAddress = ip;
                    break;
            }
        }
    }

    public static implicit operator fywcz(IPAddress ipAddress) => new fywcz(ipAddress);
    public static implicit operator fywcz([NotNull] string hostname) => new fywcz(hostname);

    public static explicit operator fywcz(EndPoint ep)
    {
        if (ep == null)
            throw new ArgumentNullException(nameof(ep));

        // Only the host name is kept and the endpoint's port is dropped; this path does not parse
        // IP literals the way the public string constructor does.
        if (ep is DnsEndPoint dnsEndPoint)
            return new fywcz((IPAddress?)null, dnsEndPoint.Host);

        if (ep is IPEndPoint ipEndPoint)
            return new fywcz(ipEndPoint.Address, null);

        throw new NotSupportedException();
    }

    /// <summary>Gets the host name, or the IP address as text.</summary>
    public string mtjvo => this.hostname ?? this.ipAddress!.ToString();

    /// <summary>
    /// Converts to <see cref="System.Net.IPEndPoint"/> or <see cref="System.Net.DnsEndPoint"/>.
    /// </summary>
    /// <param name="port">Port number.</param>
    public EndPoint wnxaf(int port) => this.ipAddress != null ? new IPEndPoint(this.ipAddress, port) : new DnsEndPoint(this.hostname!, port);

    /// <summary>
    /// A stored address is returned as it is. Otherwise the name is looked up at most three times,
    /// and each attempt is bounded by a 10-second timeout that is linked to the caller's token.
    /// </summary>
    public async Task<Result<System.Net.IPAddress[]>> gmgdm(CancellationToken cancellationToken = default)
    {
        if (this.ipAddress != null)
            return Result<System.Net.IPAddress[]>.Ok(new[] { this.ipAddress });

        var timeout = TimeSpan.FromSeconds(10);
        for (int i = 0; i < 3; i++) // 3 attempts
        {
            try
            {
                using var timeoutcancellationsrc = new CancellationTokenSource(timeout);
                using var linkedcancellationsrc = CancellationTokenSource.CreateLinkedTokenSource(timeoutcancellationsrc.Token, cancellationToken);

                var details = await System.Net.Dns.GetHostEntryAsync(this.hostname!, linkedcancellationsrc.Token).ConfigureAwait(false);
                return Result<System.Net.IPAddress[]>.Ok(details.AddressList);
            }
            catch (OperationCanceledException)
            {
                // Only cancellation by the caller ends the loop with an exception; a timeout is
                // logged and the next attempt starts.
                if (cancellationToken.IsCancellationRequested)
                {
                    throw;
                }
                else
                {
                    Serilog.Log.Warning("DNS resolution of hostname {Hostname} timed out after {TimeoutSeconds} seconds", this.hostname, timeout.TotalSeconds);
                }
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                // Socket errors are not retried and end resolution at once with a failure result.
                return Result<System.Net.IPAddress[]>.Fail("DNS resolution of hostname " + this.hostname + " failed: " + ex.Message);
            }
        }

        // This is reached only after all three attempts have timed out.
        return Result<System.Net.IPAddress[]>.Fail($"DNS resolution of hostname {this.hostname} failed after {3} attempts");
    }

    public async Task<Result<System.Net.IPEndPoint[]>> spjto(int port)
    {
        var res = await this.gmgdm().ConfigureAwait(false);
        // Each address becomes one endpoint; two addresses with port 443 give two endpoints. No
        // cancellation token is passed, so only the timeouts bound the lookup.
        return res.Map(addrs => Array.ConvertAll(addrs, addr => new System.Net.IPEndPoint(addr, port)));
    }

    public override string ToString() => this.mtjvo;
}
