/*
 * Signature encodings: Default as zero, raw or DER.
 */
namespace gejbz
{
    internal enum SignatureFormat
    {
        Default = 0,
        Raw = 1,
        Der = 2,
    }
}
