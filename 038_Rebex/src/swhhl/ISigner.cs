/*
 * Signs data and verifies signatures, both under bydea options.
 */
namespace swhhl {
    internal interface ISigner {
        byte[] Sign(byte[] data, bydea options);
        bool Verify(byte[] data, byte[] signature, bydea options);

    }
}
