/*
 * Asymmetric key algorithms; certificate creation in CertHelper accepts only RSA and ECDSA.
 */
using System.Reflection;

namespace Rebex.SftpServer.Util;

[Obfuscation]
public enum AsymmetricKeyAlgorithmName
{
    RSA = 0,
    DSA = 1,
    ECDSA = 2,
    Ed25519 = 3,
}
