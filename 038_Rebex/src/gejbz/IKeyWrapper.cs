/*
 * Encrypts and decrypts bytes under oszmd parameters and reports whether it supports them.
 */
namespace gejbz
{
    internal interface IKeyWrapper
    {
        bool Supports(oszmd parameters);

        byte[] Encrypt(byte[] data, oszmd parameters);

        byte[] Decrypt(byte[] data, oszmd parameters);
    }
}
