using JetBrains.Annotations;

namespace Rebex.SftpServer.Config.RuntimeConfig;

/// <summary>
/// Represents SSH shell configuration
/// </summary>
[PublicAPI]
public class SshShellSection {

    /// <summary>
    /// Gets or sets shell enabled state
    /// </summary>
    public bool Enabled { get; set; }
}
