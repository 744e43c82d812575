/*
 * Encrypt or decrypt, numbered from 1, so default(CipherDirection) is neither.
 */
namespace gejbz
{
    internal enum CipherDirection
    {
        Encrypt = 1,
        Decrypt = 2,
    }
}
