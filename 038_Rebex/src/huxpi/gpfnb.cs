/*
 * Contract that derives bytes from a shared secret and produces an EC private and public key pair.
 */
namespace huxpi
{
    internal interface gpfnb
    {
        byte[] ipzhu(byte[] sharedSecret);
        void knkvm(out byte[] ecPrivateKey, out byte[] ecPublicKey);
    }
}
