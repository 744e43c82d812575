using System.Net;
using System.Diagnostics.CodeAnalysis;

namespace htvby;

/// <summary>
/// Represents a client endpoint interface configuration.
/// </summary>
public class IPEndpointConfig
{
    /// <summary>
    /// Gets the server endpoint to listen on.
    /// </summary>
    public System.Net.IPEndPoint? Endpoint { get; }

    /// <summary>
    /// Gets a flag specifying whether to enable SCP server.
    /// </summary>
    public bool Scp { get; }

    /// <summary>
    /// Gets a flag specifying whether to enable SFTP server.
    /// </summary>
    public bool Sftp { get; }
    
    /// <summary>
    /// The endpoint may be null here, unlike in EndpointConfig, and neither flag is checked, so
    /// both SCP and SFTP can be off.
    /// </summary>
    public IPEndpointConfig(System.Net.IPEndPoint? endpoint, bool scp, bool sftp)
    {
        this.Endpoint = endpoint;
        this.Scp = scp;
        this.Sftp = sftp;
    }
}
