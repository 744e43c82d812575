/*
 * Checks whether a host key's algorithm falls under an algorithm chosen on the command line,
 * mapping each command-line value to one or more host key algorithms.
 */
using Rebex.Net;
using Rebex.SftpServer.ConsoleApp.Cli;
using System;

namespace DorviFen;

public static class HostKeyAlgorithmExtensions
{
    public static bool Matches(this HostKeyInfo key, Rebex.SftpServer.ConsoleApp.Cli.SshPublicKeyAlgorithm algorithm) {
        var hostAlgorithm = key.Algorithm;
        switch (algorithm) {
            case SshPublicKeyAlgorithm.Rsa: return hostAlgorithm == SshHostKeyAlgorithm.RSA;
            case SshPublicKeyAlgorithm.Dsa: return hostAlgorithm == SshHostKeyAlgorithm.DSS;
            // Dsa and Dss are both accepted names for DSS keys.
            case SshPublicKeyAlgorithm.Dss: return hostAlgorithm == SshHostKeyAlgorithm.DSS;
            case SshPublicKeyAlgorithm.Ed25519: return hostAlgorithm == SshHostKeyAlgorithm.ED25519;
            // Plain Ecdsa accepts any of the three NIST curves; the numbered forms accept only
            // one.
            case SshPublicKeyAlgorithm.Ecdsa: return hostAlgorithm == SshHostKeyAlgorithm.ECDsaNistP256 || hostAlgorithm == SshHostKeyAlgorithm.ECDsaNistP384 || hostAlgorithm == SshHostKeyAlgorithm.ECDsaNistP521;
            case SshPublicKeyAlgorithm.Ecdsa256: return hostAlgorithm == SshHostKeyAlgorithm.ECDsaNistP256;
            case SshPublicKeyAlgorithm.Ecdsa384: return hostAlgorithm == SshHostKeyAlgorithm.ECDsaNistP384;
            case SshPublicKeyAlgorithm.Ecdsa521: return hostAlgorithm == SshHostKeyAlgorithm.ECDsaNistP521;
            // Any value not listed throws rather than returning false.
            default: throw new ArgumentException();
        }
    }
}
