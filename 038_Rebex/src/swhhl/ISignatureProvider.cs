/*
 * Signs and verifies byte data under bydea options, and reports whether given options are
 * supported.
 */
namespace swhhl {
    using Rebex.Security.Cryptography;

    internal interface ISignatureProvider {
        bool IsSupported(bydea options);
        byte[] Sign(byte[] data, bydea options);
        bool Verify(byte[] data, byte[] signature, bydea options);

    }
}
