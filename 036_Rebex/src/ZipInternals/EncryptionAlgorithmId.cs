/*
 * Encryption algorithm identifiers; each member has an explicit hex code, and no two codes are
 * equal.
 */
namespace ZipInternals
{
    internal enum EncryptionAlgorithmId
    {
        Des = 0x6601,

        Rc2Old = 0x6602,

        TripleDes168 = 0x6603,

        TripleDes112 = 0x6609,

        Aes128 = 0x660E,

        Aes192 = 0x660F,

        Aes256 = 0x6610,

        Rc2 = 0x6702,

        Blowfish = 0x6720,

        Twofish = 0x6721,

        Rc4 = 0x6801,
    }
}
