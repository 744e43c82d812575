/*
 * Uses the same member shapes as SymmetricAlgorithm: settable Key, IV and KeySize, the legal key
 * sizes, encryptors and decryptors built from either the current or a given key and IV, and key
 * and IV generation.
 */
namespace gnyis;
using System.Security.Cryptography;
internal interface ISymmetricCipher
{
    byte[] Key {
        get;
    set;
    }
    byte[] IV {
        get;
    set;
    }
    int KeySize {
        get;
    set;
    }
    KeySizes[] LegalKeySizes { get; }
    ICryptoTransform CreateEncryptor();
    ICryptoTransform CreateEncryptor(byte[] key, byte[] iv);
    ICryptoTransform CreateDecryptor();
    ICryptoTransform CreateDecryptor(byte[] key, byte[] iv);
    void GenerateKey();
    void GenerateIV();
}
