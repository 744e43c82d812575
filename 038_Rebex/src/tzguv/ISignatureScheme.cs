/*
 * Signature scheme that reports support for skfcs parameters and signs or verifies hashes with
 * them.
 */
namespace tzguv;

internal interface ISignatureScheme
{
    bool Supports(skfcs parameters);
    byte[] SignHash(byte[] hash, skfcs parameters);
    bool VerifyHash(byte[] hash, byte[] signature, skfcs parameters);
}
