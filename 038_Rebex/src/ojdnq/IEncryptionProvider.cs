/*
 * Checks support for jdbvt parameters, then encrypts or decrypts byte arrays with them.
 */
namespace ojdnq;
internal interface IEncryptionProvider
{
    bool IsSupported(jdbvt parameters);
    byte[] Encrypt(byte[] data, jdbvt parameters);
    byte[] Decrypt(byte[] data, jdbvt parameters);
}
