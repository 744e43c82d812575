/*
 * Single key exchange: GetPublicValue gives this side's value, and ComputeSharedSecret takes the
 * peer's value and returns the secret bytes.
 */
namespace tomjb;

internal interface ISshKeyExchange
{
    byte[] GetPublicValue();
    byte[] ComputeSharedSecret(byte[] peerValue);
}
