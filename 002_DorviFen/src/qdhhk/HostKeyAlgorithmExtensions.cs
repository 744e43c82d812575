/*
 * Maps a requested SshPublicKeyAlgorithm onto the host key algorithm held in identification.sejla
 * and reports whether the two agree.
 */
using Rebex.SftpServer.ConsoleApp.Cli;
using Rebex.Net;

namespace qdhhk;

public static class HostKeyAlgorithmExtensions
{
    /// <summary>
    /// Checks if the two algorithms are matching.
    /// </summary>
    /// <param name="identification">Source 1 - <see cref="kavxo.sejla">identification result</see>.</param>
    /// <param name="algorithm"></param>
    /// <returns>The verification result.</returns>
    public static bool MatchesAlgorithm(
        this kavxo identification,
        SshPublicKeyAlgorithm algorithm)
    {
        var hostKeyAlgorithm = identification.sejla;

        // Dsa and Dss both accept DSS, and plain Ecdsa accepts any of the three NIST curves, while
        // Ecdsa256, Ecdsa384 and Ecdsa521 each need that exact curve; for example, Ecdsa with
        // ECDsaNistP384 gives true, but Ecdsa256 with ECDsaNistP384 gives false. Any other enum
        // value throws ArgumentException.
        return algorithm switch
        {
            SshPublicKeyAlgorithm.Rsa => hostKeyAlgorithm == SshHostKeyAlgorithm.RSA,
            SshPublicKeyAlgorithm.Dsa => hostKeyAlgorithm == SshHostKeyAlgorithm.DSS,
            SshPublicKeyAlgorithm.Dss => hostKeyAlgorithm == SshHostKeyAlgorithm.DSS,
            SshPublicKeyAlgorithm.Ed25519 => hostKeyAlgorithm == SshHostKeyAlgorithm.ED25519,
            SshPublicKeyAlgorithm.Ecdsa => hostKeyAlgorithm is SshHostKeyAlgorithm.ECDsaNistP256 or SshHostKeyAlgorithm.ECDsaNistP384 or SshHostKeyAlgorithm.ECDsaNistP521,
            SshPublicKeyAlgorithm.Ecdsa256 => hostKeyAlgorithm == SshHostKeyAlgorithm.ECDsaNistP256,
            SshPublicKeyAlgorithm.Ecdsa384 => hostKeyAlgorithm == SshHostKeyAlgorithm.ECDsaNistP384,
            SshPublicKeyAlgorithm.Ecdsa521 => hostKeyAlgorithm == SshHostKeyAlgorithm.ECDsaNistP521,
            _ => throw new ArgumentException(),
        };
    }
}
