/*
 * Signs or verifies an already computed hash under a cwdcw algorithm; SupportsAlgorithm checks the
 * algorithm before either call.
 */
namespace gnyis;
internal interface IHashSigner
{
    bool SupportsAlgorithm(cwdcw algorithm);
    byte[] SignHash(byte[] hash, cwdcw algorithm);
    bool VerifyHash(byte[] hash, byte[] signature, cwdcw algorithm);
}
