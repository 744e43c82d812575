/*
 * Encapsulate outputs ciphertext and shared secret; Decapsulate returns bytes from a ciphertext.
 */
namespace gejbz
{
    internal interface IKeyEncapsulation
    {
        byte[] Decapsulate(byte[] ciphertext);

        void Encapsulate(out byte[] ciphertext, out byte[] sharedSecret);
    }
}
