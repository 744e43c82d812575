 
/*
 * Signs an already computed hash and checks a signature blob against a hash, both for a given
 * hashing algorithm.
 */
#pragma warning disable CA1416
namespace oxiyh {
internal interface IHashSigner {
byte[] SignHash(byte[] hash, Rebex.Security.Cryptography.HashingAlgorithmId hash_algorithm);
bool VerifyHash(byte[] hash, Rebex.Security.Cryptography.HashingAlgorithmId hash_algorithm, byte[] blob);
}
}
