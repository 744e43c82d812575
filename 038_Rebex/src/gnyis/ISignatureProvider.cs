/*
 * Signs data and verifies signatures under the same parameters type.
 */
namespace gnyis
{
    internal interface ISignatureProvider
    {
        byte[] Sign(byte[] data, cwdcw parameters);

        bool Verify(byte[] data, byte[] signature, cwdcw parameters);
    }
}
