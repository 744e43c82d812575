/*
 * Tests support for tghwp parameters, then signs data or checks a signature with them.
 */
using Rebex.Security.Cryptography;
namespace ojdnq;
internal interface ISignatureProvider
{
    bool IsSupported(tghwp parameters);
    byte[] Sign(byte[] data, tghwp parameters);
    bool Verify(byte[] data, byte[] signature, tghwp parameters);
}
