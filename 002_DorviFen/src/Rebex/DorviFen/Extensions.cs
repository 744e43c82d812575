/*
 * Checks whether a server host key uses the algorithm named by a public-key algorithm value,
 * bridging two separate enumerations.
 */
using System;
using Rebex.Net;
using Rebex.SftpServer.ConsoleApp.Cli;

namespace Rebex.DorviFen;

public static class Extensions
{
    /// <summary>
    /// Dsa and Dss both map to DSS. The generic Ecdsa value accepts any of the three NIST curves,
    /// while Ecdsa256/384/521 need their exact curve. So a host key on ECDsaNistP384 matches Ecdsa
    /// but not Ecdsa256.
    /// </summary>
    public static bool IsEqualTo(this ServerHostKey hostKey, SshPublicKeyAlgorithm publicKeyAlgorithm)
    {
        var algorithm = hostKey.Algorithm;
        return publicKeyAlgorithm switch
        {
            SshPublicKeyAlgorithm.Rsa => algorithm == SshHostKeyAlgorithm.RSA,
            SshPublicKeyAlgorithm.Dsa => algorithm == SshHostKeyAlgorithm.DSS,
            SshPublicKeyAlgorithm.Dss => algorithm == SshHostKeyAlgorithm.DSS,
            SshPublicKeyAlgorithm.Ed25519 => algorithm == SshHostKeyAlgorithm.ED25519,
            SshPublicKeyAlgorithm.Ecdsa => algorithm is SshHostKeyAlgorithm.ECDsaNistP256
                or SshHostKeyAlgorithm.ECDsaNistP384 or SshHostKeyAlgorithm.ECDsaNistP521,
            SshPublicKeyAlgorithm.Ecdsa256 => algorithm == SshHostKeyAlgorithm.ECDsaNistP256,
            SshPublicKeyAlgorithm.Ecdsa384 => algorithm == SshHostKeyAlgorithm.ECDsaNistP384,
            SshPublicKeyAlgorithm.Ecdsa521 => algorithm == SshHostKeyAlgorithm.ECDsaNistP521,
            _ => throw new ArgumentException(),
        };
    }
}
