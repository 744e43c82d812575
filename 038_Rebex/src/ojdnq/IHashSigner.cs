/*
 * Signs a precomputed hash, or checks a signature over one, naming the hash algorithm used.
 */
using Rebex.Security.Cryptography;
namespace ojdnq;
internal interface IHashSigner
{
    byte[] SignHash(byte[] hash, HashingAlgorithmId algorithm);
    bool VerifyHash(byte[] hash, HashingAlgorithmId algorithm, byte[] signature);
}
