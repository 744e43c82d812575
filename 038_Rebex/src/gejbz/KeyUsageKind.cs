/*
 * Byte-sized key usage tag with None as the zero default.
 */
namespace gejbz
{
    internal enum KeyUsageKind : byte
    {
        None = 0,
        Signature = 1,
        Exchange = 2,
    }
}
