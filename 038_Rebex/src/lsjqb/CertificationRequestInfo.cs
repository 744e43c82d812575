/*
 * Holds the version, subject, zbrki key and attribute set of a request. CertificationRequest
 * builds it before signing and rebuilds it from its encodedInfo bytes after decoding. The first
 * three children are handed out by index 0 to 2 and must all be present once decoding ends. The
 * attribute set sits at index 0x10000 behind a pcjrg wrapper and is written only when it holds
 * entries.
 */
namespace lsjqb
{
    using Rebex.Security.Certificates;
    using System.Security;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using Rebex;
    using Rebex.Security.Cryptography;

    internal class CertificationRequestInfo : irtks
    {
        // Methods
        internal CertificationRequestInfo()
        {
            // A new instance starts at version 0; decoding replaces it with the value the input
            // carries.
            this.version = new fbnzi(0);
        }

        void irtks.clsui(sqabf warehouse_context, bool constructed, int tag)
        {
            ttapv.evgub(sqabf.clkef, warehouse_context, constructed);
        }

        irtks irtks.dtrwr(sqabf warehouse_context, bool constructed, int index)
        {
            switch (index)
            {
                case 0:
                    this.version = new fbnzi();
                    return this.version;

                case 1:
                    this.subject = new EncodedName();
                    return this.subject;

                case 2:
                    this.publicKeyInfo = new zbrki();
                    return this.publicKeyInfo;

                // The attribute set is not replaced: the pcjrg wrapper points at the twtvs created
                // with the field, so decoding reaches the same collection Attributes returns.
                case 0x10000:
                    return new pcjrg(this.attributes, 0, sqabf.dxmuw);
            }
            return null;
        }

        void irtks.hgrbi(byte[] data, int sender_id, int count)
        {
        }

        void irtks.uzcyw()
        {
            if (this.version == null)
            {
                throw new CryptographicException(bc.cg(0xc1c));
            }
            if (this.subject == null)
            {
                throw new CryptographicException(bc.cg(0xced));
            }
            if (this.publicKeyInfo == null)
            {
                throw new CryptographicException(bc.cg(0xcba));
            }
            this.publicKeyInfo.qfpok();
            this.attributes.qsapg();
        }

        void irtks.xytpx(euamn warehouse)
        {
            // An empty attribute set is left out entirely rather than written as an empty wrapped
            // element.
            if (this.attributes.Count == 0)
            {
                warehouse.qziin(new irtks[] { this.version, this.subject, this.publicKeyInfo });
            }
            else
            {
                warehouse.qziin(new irtks[] { this.version, this.subject, this.publicKeyInfo, new pcjrg(this.attributes, 0, sqabf.dxmuw) });
            }
        }

        // Properties
        public yuknc Subject
        {
            get
            {
                // Returns the yuknc kept by EncodedName; after decoding this is the name
                // EncodedName.uzcyw rebuilds from the bytes.
                return this.subject?.Name;
            }
            // Setting null clears the subject; a later encode then has nothing to work with, and
            // the getter returns null.
            set
            {
                if (value == null)
                {
                    this.subject = null;
                }
                else
                {
                    this.subject = new EncodedName(value);
                }
            }
        }

        public twtvs Attributes
        {
            get
            {
                return this.attributes;
            }
        }

        public zbrki PublicKeyInfo
        {
            get
            {
                return this.publicKeyInfo;
            }
            set
            {
                this.publicKeyInfo = value;
            }
        }

        // Fields
        private fbnzi version;
        private EncodedName subject;
        private zbrki publicKeyInfo;
        /// <summary>
        /// Created with the object, so Attributes is never null.
        /// </summary>
        private twtvs attributes = new twtvs();
    }
}
