/*
 * GetPublicKey returns key bytes, and ComputeSharedSecret returns bytes given the peer's public
 * key bytes.
 */
namespace ityul
{
    internal interface lhsch
    {
        byte[] GetPublicKey();
        byte[] ComputeSharedSecret(byte[] peerPublicKey);
    }
}
