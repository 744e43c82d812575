/*
 * Signs a hash, and verifies a hash against a signature, using skfcs parameters.
 */
namespace tzguv;

internal interface ISignatureProvider
{
    byte[] SignHash(byte[] hash, skfcs parameters);
    bool VerifyHash(byte[] hash, byte[] signature, skfcs parameters);
}
