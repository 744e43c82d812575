/*
 * Declares numbered choices of file encryption cipher and key derivation algorithm.
 */
namespace Rebex.Security
{
    public enum FileEncryptionAlgorithm
    {
        AesXts = 0,
        AesCbc = 1,
        TripleDesCbc = 2,
        TwofishCbc = 3,
    }

    public enum KeyDerivationAlgorithm
    {
        Rfc2898 = 0,
    }
}
