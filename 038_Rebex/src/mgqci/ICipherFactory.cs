/*
 * Builds block, stream, MAC and AEAD cipher objects, each from a raw key byte array plus an hgqqj
 * parameter object.
 */
namespace mgqci
{
    internal interface ICipherFactory
    {
        xezic CreateBlockCipher(byte[] key, hgqqj parameters);
        kwjom CreateStreamCipher(byte[] key, hgqqj parameters);
        fefts CreateMac(byte[] key, hgqqj parameters);
        IAeadCipher CreateAeadCipher(byte[] key, hgqqj parameters);
    }
}
