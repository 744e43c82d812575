/*
 * Key encoding formats; the values skip 3 and 5, going from 4 to 6.
 */
namespace xmsdr
{
    internal enum KeyFormat
    {
        Unknown = 0,
        KeyFile = 1,
        PrivateKey = 2,
        SubjectPublicKeyInfo = 4,
        PrivateKeyInfo = 6,
        EncryptedPrivateKeyInfo = 7
    }
}
