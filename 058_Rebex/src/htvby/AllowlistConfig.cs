using System.Net;

namespace htvby;

/// <summary>
/// Represents allowlist behavior settings.
/// </summary>
public class AllowlistConfig
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool enabled;

    /// <summary>
    /// Gets or sets a value indicating whether the allowlist is enabled.
    /// </summary>
    public bool Enabled
    {
        get => this.enabled;
        set => this.enabled = value;
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Net.IPEndPoint[] remoteAddresses = System.Array.Empty<System.Net.IPEndPoint>();
    
    /// <summary>
    /// Gets or sets the array of allowed remote peer addresses.
    /// </summary>
    public System.Net.IPEndPoint[] RemoteAddresses
    {
        get => this.remoteAddresses;
        set => this.remoteAddresses = value;
    }
}
