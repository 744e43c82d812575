/*
 * Key agreement that returns a key pair through out arrays and computes a shared secret from the
 * other party's public key.
 */
namespace gnyis;
internal interface IKeyExchange
{
    byte[] ComputeSharedSecret(byte[] otherPublicKey);
    void GenerateKeyPair(out byte[] privateKey, out byte[] publicKey);
}
