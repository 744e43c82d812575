using System;

// ReSharper disable PossibleMultipleEnumeration

namespace Rebex.SftpServer.Core;

/// <summary>
/// Holds the SFTP server settings.
/// </summary>
public class ServerContext {

    /// <summary>
    /// Gets <see cref="ServerSection"/>
    /// </summary>
    public ServerSection Server {
        get => server;
    }

    private readonly ServerSection server;

    /// <summary>
    /// Initializes a new instance of the <see cref="ServerContext"/> class.
    /// </summary>
    public ServerContext(ServerSection server) {
        // The server section is required, so a context always has a non-null Server.
        this.server = server ?? throw new ArgumentNullException(
                                        nameof(server));
    }
}
