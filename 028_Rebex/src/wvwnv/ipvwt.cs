/*
 * Signing contract: supplies public key bytes and signs a byte array.
 */
using Rebex;

namespace wvwnv
{
    internal interface ipvwt
    {
        byte[] GetPublicKey();
        byte[] CreateSignature(byte[] data);
    }
}
