/*
 * Builds ciphers from one key and gokiy options: a tag-producing encryptor, a tag-verifying
 * decryptor, a one-shot authenticated cipher or a vgrsm transform.
 */
namespace gejbz
{
    internal interface ICipherFactory
    {
        ITagProducingCipher CreateEncryptor(byte[] key, gokiy options);

        ITagVerifyingCipher CreateDecryptor(byte[] key, gokiy options);

        IAuthenticatedCipher CreateAuthenticatedCipher(byte[] key, gokiy options);

        vgrsm CreateTransform(byte[] key, gokiy options);
    }
}
