/*
 * Integer codes identifying symmetric encryption algorithms; the three AES key sizes take
 * consecutive values.
 */
namespace ymnzg
{
    internal enum EncryptionAlgorithmId : int
    {
        Des = 26113,
        Rc2Legacy = 26114,
        TripleDes168 = 26115,
        TripleDes112 = 26121,
        Aes128 = 26126,
        Aes192 = 26127,
        Aes256 = 26128,
        /// <summary>
        /// Distinct from Rc2Legacy, so both codes must be handled separately.
        /// </summary>
        Rc2 = 26370,
        Blowfish = 26400,
        Twofish = 26401,
        Rc4 = 26625,
    }
}
