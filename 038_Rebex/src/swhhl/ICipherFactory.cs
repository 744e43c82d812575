/*
 * Builds finalizing, encrypting, decrypting or AEAD transforms, each from a key byte array and
 * ohgsc parameters.
 */
namespace swhhl {
    internal interface ICipherFactory {
        IFinalizingCipherTransform CreateTransform(byte[] key, ohgsc parameters);
        essqs CreateEncryptor(byte[] key, ohgsc parameters);
        dplds CreateDecryptor(byte[] key, ohgsc parameters);
        IAeadCipher CreateAeadCipher(byte[] key, ohgsc parameters);

    }
}
