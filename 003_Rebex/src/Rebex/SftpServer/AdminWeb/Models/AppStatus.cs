namespace Rebex.SftpServer.AdminWeb.Models;

/// <summary>
///     Application status
/// </summary>
public class AppStatus
{
    /// <summary>
    ///     Configuration error description, or null if config is successfully loaded or not yet attempted to load.
    /// </summary>
    public string? ConfigError { get; init; }
    
    /// <summary>
    ///     Configuration file status
    /// </summary>
    public ConfigFileStatus ConfigStatus { get; init; }
    
    /// <summary>
    ///     True if app is running in demo mode (non-persistent)
    /// </summary>
    public bool IsDemo  { get; init; }
}
