/*
 * Names three key parts with explicit values 0 to 2: private key, public key, comment.
 */
namespace lorrelor
{
    internal enum KeyPart
    {
        PrivateKey = 0,

        PublicKey = 1,

        Comment = 2,
    }
}
