/*
 * Signs and verifies data under jopjd parameters and reports whether it supports given parameters.
 */
namespace tvxml
{
    internal interface ISignatureProvider
    {
        bool IsSupported(jopjd parameters);
        byte[] Sign(byte[] data, jopjd parameters);
        bool Verify(byte[] data, byte[] signature, jopjd parameters);
    }
}
