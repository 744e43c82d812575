using System.Net;

namespace htvby;

/// <summary>
/// Represents a client endpoint interface configuration.
/// </summary>
public class EndpointConfig
{
    /// <summary>
    /// Gets the server endpoint to listen on.
    /// </summary>
    public System.Net.EndPoint Endpoint { get; }

    /// <summary>
    /// Gets a flag specifying whether to enable SCP server.
    /// </summary>
    public bool Scp { get; }

    /// <summary>
    /// Gets a flag specifying whether to enable SFTP server.
    /// </summary>
    public bool Sftp { get; }

    public EndpointConfig(System.Net.EndPoint endpoint, bool scp, bool sftp)
    {
        // A null endpoint throws right away, so every EndpointConfig has somewhere to listen.
        this.Endpoint = endpoint ?? throw new System.ArgumentNullException(ai.ay(651));
        this.Scp = scp;
        this.Sftp = sftp;
    }
}
