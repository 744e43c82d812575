/*
 * Wraps a single suvob child built from a cdtbe and turns it into bytes and back: Encode passes
 * this object to euamn.chtqy, and Decode passes the bytes and this object to ttapv.kgejz. Unlike
 * the other irtks types here, xytpx writes through warehouse.zwvhj with sqabf.clkef rather than
 * qziin.
 */
namespace lsjqb
{
    using System.Security.Cryptography;
    using Rebex;
    using System.Security.Cryptography.X509Certificates;

    public class CommitmentTypeIndication : irtks
    {
        // Methods
        public CommitmentTypeIndication(cdtbe oid)
        {
            this.commitmentTypeId = new suvob(oid);
        }

        internal CommitmentTypeIndication()
        {
            this.commitmentTypeId = new suvob();
        }

        public byte[] Encode()
        {
            return euamn.chtqy(this);
        }

        internal void Decode(byte[] data)
        {
            ttapv.kgejz(this, data);
        }

        void irtks.clsui(sqabf warehouse_context, bool constructed, int tag)
        {
            ttapv.evgub(sqabf.clkef, warehouse_context, constructed);
        }

        irtks irtks.dtrwr(sqabf warehouse_context, bool constructed, int index)
        {
            // Only index 0 is known; it replaces commitmentTypeId with a fresh suvob, and every
            // other index yields null.
            if (index == 0)
            {
                this.commitmentTypeId = new suvob();
                return this.commitmentTypeId;
            }
            return null;
        }

        void irtks.hgrbi(byte[] data, int offset, int count)
        {
        }

        void irtks.uzcyw()
        {
            if (this.commitmentTypeId == null)
            {
                throw new CryptographicException(bc.cg(0x292));
            }
        }

        void irtks.xytpx(euamn warehouse)
        {
            warehouse.zwvhj(sqabf.clkef, new irtks[] { this.commitmentTypeId });
        }

        // Properties
        public cdtbe CommitmentTypeId
        {
            get
            {
                // Reads htxnm from the current suvob, so after Decode it gives the decoded value.
                return this.commitmentTypeId.htxnm;
            }
        }

        // Fields
        public const string Oid = "1.2.840.113549.1.9.16.2.16";

        private suvob commitmentTypeId;
    }
}
