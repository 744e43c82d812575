/*
 * Holds the port and address list for one listening endpoint and checks them. Validate
 * range-checks the port, then resolves each address to IP endpoints and test-binds each one,
 * storing the result for IPEndPoints. GetEndpoints converts the addresses without resolving or
 * testing them. Failures are reported through message boxes, and soft failures let the user choose
 * to carry on.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Sockets;
using Serilog;

namespace PritemexPostInstaller.PostInstallationWizard.Steps.Models;


public abstract class EndpointConfigurationBase: ModelBase
{
    private const string FwName = "Rebex Pritemex SFTP Server Installer";

    protected int _port;
    private string[] _addresses;
    /// <summary>
    /// Set only by Validate: it holds the resolved list on success and null on failure, and
    /// IPEndPoints reports null as an empty list.
    /// </summary>
    private IReadOnlyList<IPEndPoint>? _ipEndPoints;
    private bool _useDefault = true;
    private bool _updateFirewall = true;

    protected EndpointConfigurationBase(int defaultPort, string[] defaultAddresses)
    {
        DefaultPort = defaultPort;
        DefaultAddresses = defaultAddresses;

        _addresses = DefaultAddresses;
        _port = DefaultPort;
    }

    public string[] DefaultAddresses { get; }

    public int DefaultPort { get; }

    public string[] Addresses
    {
        get => _addresses;
        set => SetField(ref _addresses, value);
    }

    public IReadOnlyList<IPEndPoint> IPEndPoints => _ipEndPoints ?? Array.Empty<IPEndPoint>();

    public bool UseDefault
    {
        get => _useDefault;
        set => SetField(ref _useDefault, value);
    }

    public int Port
    {
        get => _port;
        set => SetField(ref _port, value);
    }

    public bool UpdateFirewall
    {
        get => _updateFirewall;
        set => SetField(ref _updateFirewall, value);
    }

    /// <summary>
    /// Resolution blocks on the asynchronous call. An address that fails to resolve, or an endpoint
    /// that cannot be bound, triggers a question to the user. Cancel aborts with false; OK skips
    /// that address, or keeps the unbindable endpoint in the list.
    /// </summary>
    private bool TryResolveEndpoints([NotNullWhen(true)] out IReadOnlyList<IPEndPoint>? endpoints)
    {
        endpoints = null;

        var list = new List<IPEndPoint>();

        foreach (var addr in Addresses)
        {
            var result = ((HostAddress)addr).ResolveIPEndPoints(Port).GetAwaiter().GetResult();

            if (result.IsError)
            {
                if (!ShowSoftError(result.GetError()))
                {
                    return false;
                }

                continue;
            }

            foreach (var ep in result.GetValue())
            {
                list.Add(ep);

                if (!IsEndpointAvailable(ep, out string? endpointError))
                {
                    if (!ShowSoftError(endpointError))
                    {
                        return false;
                    }
                }
            }
        }

        endpoints = list;

        return true;
    }

    public bool Validate()
    {
        // For example, 0 or 70000 is rejected before any resolving or binding happens.
        if (Port is < 1 or > 65535)
        {
            return ShowError("Port must be between 1 and 65535");
        }

        if (Addresses?.Length == 0)
        {
            return ShowError("At least one address must be specified");
        }

        // The result is written straight into the field, so a failed check also clears an earlier
        // successful result.
        if (!TryResolveEndpoints(out _ipEndPoints))
        {
            return false;
        }

        return true;
    }

    public EndPoint[] GetEndpoints()
    {
        return Addresses.Select(addr => ((HostAddress)addr).GetEndPoint(Port)).ToArray();
    }

    /// <summary>
    /// Briefly opens a TCP listener on the endpoint to prove it is free. A firewall rule for this
    /// executable is added first and removed in finally, whether binding succeeds or throws.
    /// </summary>
    protected static bool IsEndpointAvailable(IPEndPoint ep, [NotNullWhen(false)] out string? errorMessage)
    {
        Log.Information("Testing endpoint {ep}", ep);

        var exePath = Environment.ProcessPath ?? throw new InvalidOperationException("Unable to get process path");

        Firewall.AddRule(FwName, exePath, new[] { ep });

        try
        {
            errorMessage = null;

            // Disposing the socket on return releases the port again for the real server.
            using var s = new Socket(ep.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

            try
            {
                s.Bind(ep);
                s.Listen();

                Log.Information("Endpoint {ep} is available", ep);

                return true;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Endpoint {ep} is not available", ep);

                errorMessage = $"Cannot bind socket to {ep}: {ex.Message}";

                return false;
            }
        }
        finally
        {
            Firewall.RemoveRule(FwName);
        }
    }
}
