/*
 * Named 32-bit integer codes for key blobs; None is the zero default, and without Flags each value
 * is a whole code, not a bit.
 */
namespace gejbz
{
    internal enum KeyBlobPrefix
    {
        None = 0,
        Ecdsa = 1162040064,
        Ecdh = 1162038016,
        GenericEcdsaPublic = 1162036304,
        GenericEcdsaPrivate = 1162036310,
        GenericEcdhPublic = 1162038096,
        GenericEcdhPrivate = 1162038102,
        GenericEcdsa = 1162036224,
        Other = 4539211,
    }
}
