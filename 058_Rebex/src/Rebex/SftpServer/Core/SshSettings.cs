using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using System.Diagnostics;
using System.Net;
using JetBrains.Annotations;
using Rebex.Security.Cryptography;

// ReSharper disable PossibleMultipleEnumeration

namespace Rebex.SftpServer.Core;

/// <summary>
/// <para>Represents SSH processing settings for both SCP and SFTP</para>
/// </summary>
[PublicAPI]
public class SshSettings {
    /// <summary>
    /// Gets or sets a value indicating whether the SSH agent is allowed
    /// </summary>
    public bool AgentEnabled {
        get => agentEnabled;

        set => agentEnabled = value;
    }

    /// <summary>
    /// Gets or sets list of network endpoints.
    /// </summary>
    [NotNull, ItemNotNull]
    public IPEndPoint[] EndPoints {
        // No array is assigned by default, so this returns null until it is set, despite the
        // NotNull annotation.
        get => endPoints;
        set => endPoints = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool agentEnabled;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IPEndPoint[] endPoints;
}
