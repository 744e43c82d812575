/*
 * Pairs an encoded public key blob with its matching encoded private key blob.
 */
namespace tzguv
{
    internal struct eotpa
    {
        public byte[] cwtfu;

        public byte[] ucbai;

        public eotpa(byte[] publicBlob, byte[] privateBlob)
        {
            cwtfu = publicBlob;
            ucbai = privateBlob;
        }
    }
}
