using Rebex.SftpServer.AdminWeb.Models.Configuration;
using Rebex.SftpServer.Service;

namespace Rebex.SftpServer.AdminWeb.Models;

/// <summary>
///     Extended application status information
/// </summary>
public class AppStatusDetails
{
    /// <summary>
    ///     Directory with configuration file
    /// </summary>
    public required string ConfigDir { get; init; }

    /// <summary>
    ///     Configuration error description, or null if config is successfully loaded or not yet attempted to load.
    /// </summary>
    public string? ConfigError { get; init; }
    
    /// <summary>
    ///     Configuration file status
    /// </summary>
    public ConfigFileStatus ConfigStatus { get; init; }
    
    /// <summary>
    ///     Directory with the Admin Web app
    /// </summary>
    public required string InstallDir { get; init; }
    
    /// <summary>
    ///     Machine name
    /// </summary>
    public required string MachineName { get; init; }

    /// <summary>
    ///     Configured SFTP server endpoints. Only up to 16 items will be provided.
    /// </summary>
    public required SftpBindingSectionModel[] SftpServerEndpoints { get; init; }
    
    /// <summary>
    ///     Configured SFTP Server service user name. Null means LocalSystem. Requires admin permission to read.
    /// </summary>
    public string? SftpServiceUser { get; init; }
    
    /// <summary>
    ///     True if http endpoint warning should be suppressed
    /// </summary>
    public bool SuppressHttpEndpointWarning { get; init; }
    
    /// <summary>
    ///     Whether Terminal is supported by operating system (POSIX OS) or if the Admin Web is on Windows, it also checks
    ///     that ConPTY API is supported (e.g. Windows 10 1809 or higher)
    /// </summary>
    public bool TerminalOSSupported { get; init; }

    /// <summary>
    ///     Whether Terminal can be started for sessions without impersonation (i.e. isolated).
    ///     If false, see TerminalUnsupportedExplanation.
    /// </summary>
    public bool TerminalSupportedForNonImpersonatedUser { get; init; }
    
    /// <summary>
    ///     Whether Terminal can be started for sessions with impersonation (e.g. NtLm or PamAuth user).
    ///     If false, see TerminalUnsupportedExplanation.
    /// </summary>
    public bool TerminalSupportedForImpersonatedUser { get; init; }

    /// <summary>
    ///     Configured HTTP bindings
    /// </summary>
    public required string[] WABindings { get; init; }

    /// <summary>
    ///     Configured Admin Web service user name. Null means LocalSystem. Requires admin permission to read.
    /// </summary>
    public string? WAServiceUser { get; init; }
    
    /// <summary>
    ///     Admin Web service status
    /// </summary>
    public ServiceStatus WAServiceStatus { get; init; }
}
