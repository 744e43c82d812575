/*
 * Tests whether a host key's Rebex algorithm belongs to a public key algorithm chosen through the
 * command-line types, where broad choices match several key kinds.
 */
using System;
using Rebex.SftpServer.ConsoleApp.Cli;

namespace DorviFen;

public static class HostKeyAlgorithmExtensions
{
    public static bool Matches(
        this HostKeyInfo hostKey,
        SshPublicKeyAlgorithm algorithm
    )
    {
        bool result;

        switch (algorithm)
        {
            case SshPublicKeyAlgorithm.Rsa:
                result = hostKey.Algorithm == Rebex.Net.SshHostKeyAlgorithm.RSA;
                break;
            // Dsa and Dss fall through to one check, so both names select the same DSS host keys.
            case SshPublicKeyAlgorithm.Dsa:
            case SshPublicKeyAlgorithm.Dss:
                result = hostKey.Algorithm == Rebex.Net.SshHostKeyAlgorithm.DSS;
                break;
            case SshPublicKeyAlgorithm.Ed25519:
                result = hostKey.Algorithm == Rebex.Net.SshHostKeyAlgorithm.ED25519;
                break;
            // Plain Ecdsa accepts a key on any of the three NIST curves, so a P384 key gives true
            // here.
            case SshPublicKeyAlgorithm.Ecdsa:
                switch (hostKey.Algorithm)
                {
                    case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256:
                    case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384:
                    case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521:
                        result = true;
                        break;
                    default:
                        result = false;
                        break;
                }

                break;
            // The sized variants pin one curve, so Ecdsa256 with a P384 key gives false.
            case SshPublicKeyAlgorithm.Ecdsa256:
                result = hostKey.Algorithm == Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256;
                break;
            case SshPublicKeyAlgorithm.Ecdsa384:
                result = hostKey.Algorithm == Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384;
                break;
            case SshPublicKeyAlgorithm.Ecdsa521:
                result = hostKey.Algorithm == Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521;
                break;
            // Any algorithm value not handled above throws, with no message or parameter name.
            default:
                throw new ArgumentException();
        }

        return result;
    }
}
