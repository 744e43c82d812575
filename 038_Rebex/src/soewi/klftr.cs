/*
 * Pairs a public key blob (jmvnx) with a private key blob (aloxg) as one value.
 */
namespace soewi
{
    internal struct klftr
    {
        public byte[] jmvnx;
        public byte[] aloxg;

        public klftr(byte[] publicKeyBlob, byte[] privateKeyBlob)
        {
            jmvnx = publicKeyBlob;
            aloxg = privateKeyBlob;
        }
    }
}
