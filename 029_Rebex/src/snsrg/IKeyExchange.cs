/*
 * Byte-array key exchange: it publishes its own public key and computes a secret from the peer's.
 */
namespace snsrg
{
    internal interface IKeyExchange
    {
        byte[] GetPublicKey();

        byte[] ComputeSharedSecret(byte[] peerPublicKey);
    }
}
