/*
 * Signature encoding, either DER or raw; the values start at 1, leaving zero with no name.
 */
namespace tvxml
{
    internal enum SignatureEncoding
    {
        Der = 1,
        Raw = 2,
    }
}
