/*
 * Pairs a public key blob with its private key section, as each parser's Serialize returns them.
 */
namespace Rebex.Security.Cryptography.OpenSshFileBlob
{
    internal struct OpenSshSerializedKey
    {
        public byte[] PublicKey;
        public byte[] PrivateKey;

        public OpenSshSerializedKey(byte[] publicKey, byte[] privateKey)
        {
            this.PublicKey = publicKey;
            this.PrivateKey = privateKey;
        }
    }
}
