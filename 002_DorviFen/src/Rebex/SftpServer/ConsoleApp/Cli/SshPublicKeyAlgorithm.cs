using System.Reflection;

namespace Rebex.SftpServer.ConsoleApp.Cli;

/// <summary>
/// Describes the server's asymmetric encryption (public key) algorithm.
/// </summary>
[Obfuscation]
public enum SshPublicKeyAlgorithm
{
    /// <summary>
    /// Dsa and Dss are separate values, so input can use either name.
    /// </summary>
    Rsa,

    Dsa,

    Dss,

    /// <summary>
    /// Ecdsa carries no curve size, unlike the sized members below.
    /// </summary>
    Ecdsa,

    /// <summary>
    /// Elliptic Curve, "256 bit"
    /// </summary>
    Ecdsa256,

    /// <summary>
    /// Elliptic Curve, "384 bit"
    /// </summary>
    Ecdsa384,

    /// <summary>
    /// Elliptic Curve, "512 bit" (really 521)
    /// </summary>
    Ecdsa521,

    /// <summary>
    /// Elliptic Curve, "255 bit"
    /// </summary>
    Ed25519,
}
