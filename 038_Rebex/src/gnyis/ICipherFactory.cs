/*
 * Builds finalizing transforms and block, stream and AEAD ciphers, each from a key plus an options
 * value.
 */
namespace gnyis
{
    internal interface ICipherFactory
    {
        IFinalizingTransform CreateFinalizingTransform(byte[] key, upmrw options);

        zclzl CreateBlockCipher(byte[] key, upmrw options);

        xbfui CreateStreamCipher(byte[] key, upmrw options);

        IAeadCipher CreateAeadCipher(byte[] key, upmrw options);
    }
}
