/*
 * Choices of key algorithm: RSA, ECDSA or Ed25519.
 */
namespace Rebex.SftpServer
{
    public enum KeyAlgorithm
    {
        Rsa = 0,
        EcDsa = 1,
        Ed25519 = 2,
    }
}
