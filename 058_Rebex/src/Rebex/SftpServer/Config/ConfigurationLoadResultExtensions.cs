using System.Net;

namespace Rebex.SftpServer.Config;

/// <summary>
/// Both methods return null rather than an empty array when Config is null, so a caller can tell
/// "not loaded" apart from "no endpoints".
/// </summary>
public static class ConfigurationLoadResultExtensions
{
    /// <summary>
    /// Returns the SFTP listening endpoints, or null when no configuration was loaded.
    /// </summary>
    public static EndPoint[]? GetListeningEndPoints(this ConfigurationLoadResult result)
        => result.Config?.ListeningPoints.Select<ListeningPointYaml, EndPoint>(t => t.EndPoint).ToArray();

    /// <summary>
    /// Returns the management listening endpoints, or null when no configuration was loaded.
    /// </summary>
    public static EndPoint[]? GetManagementEndPoints(this ConfigurationLoadResult result)
        => result.Config?.Management.ListeningPoints.Select<ManagementListeningPointYaml, EndPoint>(t => t.EndPoint).ToArray();
}
