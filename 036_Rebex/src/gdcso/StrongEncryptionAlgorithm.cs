/*
 * Algorithm identifiers as sparse int codes; an arbitrary int casts to an unnamed value, not an
 * error.
 */
namespace gdcso
{
    enum StrongEncryptionAlgorithm : int
    {
        Des = 26113,
        Rc2Old = 26114,
        TripleDes168 = 26115,
        TripleDes112 = 26121,
        Aes128 = 26126,
        Aes192 = 26127,
        Aes256 = 26128,
        Rc2 = 26370,
        Blowfish = 26400,
        Twofish = 26401,
        Rc4 = 26625
    }
}
