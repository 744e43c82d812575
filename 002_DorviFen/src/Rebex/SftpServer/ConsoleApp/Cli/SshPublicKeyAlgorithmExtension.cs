/*
 * Checks whether an SSH public key's host key algorithm fits a given algorithm choice. Each choice
 * maps to one or more host key algorithm values, and the general ECDSA choice accepts any of the
 * three NIST curves.
 */
using System;
using Rebex.Net;

namespace Rebex.SftpServer.ConsoleApp.Cli
{
    public static class SshPublicKeyAlgorithmExtension
    {
        public static bool Matches(this SshPublicKey key, SshPublicKeyAlgorithm type)
        {
            SshHostKeyAlgorithm algorithm = key.KeyAlgorithm;
            switch (type)
            {
                case SshPublicKeyAlgorithm.Rsa: return algorithm == SshHostKeyAlgorithm.RSA;
                // Dsa and Dss are two names for one choice, and both match only DSS keys.
                case SshPublicKeyAlgorithm.Dsa: return algorithm == SshHostKeyAlgorithm.DSS;
                case SshPublicKeyAlgorithm.Dss: return algorithm == SshHostKeyAlgorithm.DSS;
                case SshPublicKeyAlgorithm.Ed25519: return algorithm == SshHostKeyAlgorithm.ED25519;
                case SshPublicKeyAlgorithm.Ecdsa: return algorithm == SshHostKeyAlgorithm.ECDsaNistP256 || algorithm == SshHostKeyAlgorithm.ECDsaNistP384 || algorithm == SshHostKeyAlgorithm.ECDsaNistP521;
                case SshPublicKeyAlgorithm.Ecdsa256: return algorithm == SshHostKeyAlgorithm.ECDsaNistP256;
                case SshPublicKeyAlgorithm.Ecdsa384: return algorithm == SshHostKeyAlgorithm.ECDsaNistP384;
                case SshPublicKeyAlgorithm.Ecdsa521: return algorithm == SshHostKeyAlgorithm.ECDsaNistP521;
                // Any value outside the listed cases, such as a cast integer, throws instead of
                // returning false.
                default: throw new ArgumentException();
            }
        }
    }
}
