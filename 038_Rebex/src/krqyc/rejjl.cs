/*
 * Identifies one certificate by a hash algorithm, two hash values and a serial number, all four
 * required. It can be built from raw values, or read child by child through rxsjg with tags 0 to
 * 3, after which ufybv rejects any missing part. xrxck writes the four parts back in that same
 * order.
 */
using Rebex.Security.Cryptography;

namespace krqyc
{
    public class rejjl : gtkmn
    {
        private bzgvk hashAlgorithm;

        private eslzh issuerNameHash;

        private eslzh issuerKeyHash;

        private tpanq serialNumber;

        /// <summary>
        /// These accessors read the fields directly, so an instance made with the parameterless
        /// constructor needs its fields filled first.
        /// </summary>
        public HashingAlgorithmId gkhpq => hashAlgorithm.vaycs(false);

        public byte[] mwfti => issuerNameHash.avibr;

        public byte[] zdxpo => issuerKeyHash.avibr;

        public byte[] unhmg => serialNumber.avibr;

        public rejjl()
        {
        }

        public rejjl(byte[] serialNumber, byte[] issuerNameHash, byte[] issuerKeyHash, HashingAlgorithmId hashAlgorithm)
        {
            this.hashAlgorithm = bzgvk.kypji(hashAlgorithm, false);
            this.issuerNameHash = new eslzh(issuerNameHash);
            this.issuerKeyHash = new eslzh(issuerKeyHash);
            this.serialNumber = new tpanq(serialNumber, false);
        }

        void gtkmn.bitai(qnuru type, bool constructed, int tag)
        {
            hrjsg.huyif(qnuru.nnwfa, type, constructed);
        }

        gtkmn gtkmn.rxsjg(qnuru type, bool constructed, int tag)
        {
            switch (tag)
            {
                case 0:
                    hashAlgorithm = new bzgvk();
                    return hashAlgorithm;
                case 1:
                    issuerNameHash = new eslzh();
                    return issuerNameHash;
                case 2:
                    issuerKeyHash = new eslzh();
                    return issuerKeyHash;
                case 3:
                    serialNumber = new tpanq();
                    return serialNumber;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Runs after reading; each of the four parts must have been supplied, or a
        /// CryptographicException with a message specific to that part is thrown.
        /// </summary>
        void gtkmn.ufybv()
        {
            if (hashAlgorithm == null)
            {
                throw new System.Security.Cryptography.CryptographicException(aw.bq(226));
            }
            if (issuerNameHash == null)
            {
                throw new System.Security.Cryptography.CryptographicException(aw.bq(214));
            }
            if (issuerKeyHash == null)
            {
                throw new System.Security.Cryptography.CryptographicException(aw.bq(8));
            }
            if (serialNumber == null)
            {
                throw new System.Security.Cryptography.CryptographicException(aw.bq(123));
            }
        }

        void gtkmn.rpmxb(byte[] buffer, int offset, int count)
        {
        }

        void gtkmn.xrxck(icapz writer)
        {
            // Writes with no null checks, so all four fields must be set, as after the building
            // constructor or a read that passed ufybv.
            writer.sbvhk(hashAlgorithm, issuerNameHash, issuerKeyHash, serialNumber);
        }
    }
}
