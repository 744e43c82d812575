/*
 * Checks whether a host key's algorithm fits a requested SSH public key algorithm. Callers can use
 * it to filter host keys by algorithm.
 */
using System;
using Rebex.SftpServer.ConsoleApp.Cli;

namespace brjca;

public static class EncryptionHelpers
{
    public static bool MatchesAlgorithm(this abtyx hostKey, SshPublicKeyAlgorithm algorithm)
    {
        var keyAlgorithm = hostKey.vulos;
        return algorithm switch
        {
            SshPublicKeyAlgorithm.Rsa => keyAlgorithm == Rebex.Net.SshHostKeyAlgorithm.RSA,
            SshPublicKeyAlgorithm.Dsa or SshPublicKeyAlgorithm.Dss => keyAlgorithm == Rebex.Net.SshHostKeyAlgorithm.DSS,
            SshPublicKeyAlgorithm.Ed25519 => keyAlgorithm == Rebex.Net.SshHostKeyAlgorithm.ED25519,
            SshPublicKeyAlgorithm.Ecdsa =>
                keyAlgorithm is Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256 or Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384 or Rebex
                    .Net.SshHostKeyAlgorithm.ECDsaNistP521,
            SshPublicKeyAlgorithm.Ecdsa256 => keyAlgorithm == Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256,
            SshPublicKeyAlgorithm.Ecdsa384 => keyAlgorithm == Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384,
            SshPublicKeyAlgorithm.Ecdsa521 => keyAlgorithm == Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521,
            _ => throw new ArgumentException()
        };
    }
}
