/*
 * Generates a key pair as public and private byte arrays and derives a shared secret from peer
 * data.
 */
namespace tzguv;

internal interface IKeyAgreement
{
    byte[] DeriveSharedSecret(byte[] peerData);
    void GenerateKeyPair(out byte[] publicData, out byte[] privateData);
}
