using System.Linq;
using System.Net;

namespace Rebex.SftpServer;

/// <summary>
/// Both methods return null when no valid configuration was produced. An empty array means a
/// configuration was loaded but has no endpoints.
/// </summary>
public static class ServerConfigurationYamlExtensions
{
    /// <summary>
    /// Gets the endpoints used for SFTP connections, or <c>null</c> if no configuration was loaded.
    /// </summary>
    public static EndPoint[]? GetSshNetworkInterfaces(this GlobalConfigInitResult config) =>
        config.Config?.NetworkEndpoints.Select(static ep => ep.EndPoint).ToArray();

    /// <summary>
    /// Gets the endpoints used for FTP connections, or <c>null</c> if no configuration was loaded.
    /// </summary>
    public static EndPoint[]? GetFtpNetworkInterfaces(this GlobalConfigInitResult config) =>
        config.Config?.Ftp.NetworkEndpoints.Select(static ep => ep.EndPoint).ToArray();
}
