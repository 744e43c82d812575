using System.Diagnostics;
using System.Text.RegularExpressions;
using JetBrains.Annotations;
using Rebex.Security.Cryptography;

// ReSharper disable PossibleMultipleEnumeration

namespace Rebex.SftpServer.Core;

/// <summary>
/// Represents password hashing configuration
/// </summary>
[PublicAPI]
public class PasswordHashingSettings {
    /// <summary>
    /// Gets or sets a value indicating whether password hashing is enabled
    /// </summary>
    public bool Enabled {
        get => enabled;
        set => enabled = value;
    }
    /// <summary>
    /// Gets or sets a <see cref="HashingAlgorithmId"/> that will be used to hash the passwords.
    /// </summary>
    public HashingAlgorithmId Algorithm {
        get => algorithm;

        set => algorithm = value;
    }

    /// <summary>
    /// Gets or sets hashing factor
    /// </summary>
    public int Factor {
        get => factor;

        set => factor = value;
    }

    /// <summary>
    /// Gets or sets regular expression that represents allowed user name
    /// </summary>
    public Regex UserNamePattern {
        get => userNamePattern;
        set => userNamePattern = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool enabled;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private HashingAlgorithmId algorithm = (HashingAlgorithmId) 5;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int factor = 20;

    /// <summary>
    /// The pattern has no default, so this property is null until it is assigned.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Regex userNamePattern;
}
