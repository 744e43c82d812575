/*
 * Holds a content type, an hfszi encryption algorithm and an optional vzxfk encrypted content. The
 * constructor takes the type and the content vzxfk from a ContentInfo, whose GetContentEncoder
 * clears that object's cached Content array. When encoding, the content is wrapped in an
 * EncoderElement inside a pcjrg with sqabf.clkef and is left out when null. When decoding, it
 * arrives at index 0x10000 through a pcjrg built with sqabf.qbpgz.
 */
namespace lsjqb
{
    using System.Security.Cryptography;
    using Rebex;
    using Rebex.Security.Certificates;
    using System.Security.Cryptography.X509Certificates;

    internal class EncryptedContentInfo : irtks
    {
        // Methods
        public EncryptedContentInfo()
        {
        }

        public EncryptedContentInfo(ContentInfo obj, hfszi algorithm)
        {
            this.contentType = new suvob(obj.ContentType);
            // The vzxfk is the ContentInfo's own instance, so later writes through that
            // ContentInfo show up here.
            this.encryptedContent = obj.GetContentEncoder();
            this.encryptionAlgorithm = algorithm;
        }

        public EncryptedContentInfo Clone()
        {
            // Type and algorithm objects are shared with the clone; only the content goes through
            // okfmb.
            return new EncryptedContentInfo { contentType = this.contentType, encryptionAlgorithm = this.encryptionAlgorithm, encryptedContent = (this.encryptedContent == null) ? null : this.encryptedContent.okfmb() };
        }

        void irtks.clsui(sqabf warehouse_context, bool constructed, int tag)
        {
            ttapv.evgub(sqabf.clkef, warehouse_context, constructed);
        }

        irtks irtks.dtrwr(sqabf warehouse_context, bool constructed, int index)
        {
            // Index 0 replaces the type, 1 the algorithm and 0x10000 the content, each with a
            // fresh object; any other index yields null.
            if (index != 0)
            {
                switch (index)
                {
                    case 1:
                        this.encryptionAlgorithm = new hfszi();
                        return this.encryptionAlgorithm;

                    case 0x10000:
                        this.encryptedContent = new vzxfk();
                        return new pcjrg(this.encryptedContent, 0, sqabf.qbpgz);
                }
            }
            else
            {
                this.contentType = new suvob();
                return this.contentType;
            }
            return null;
        }

        void irtks.hgrbi(byte[] data, int offset, int count)
        {
        }

        void irtks.uzcyw()
        {
            // Type and algorithm are required after decoding; the encrypted content may be absent.
            if (this.contentType == null)
            {
                throw new CryptographicException(bc.cg(0x13b));
            }
            if (this.encryptionAlgorithm == null)
            {
                throw new CryptographicException(bc.cg(0x101));
            }
        }

        void irtks.xytpx(euamn warehouse)
        {
            if (this.encryptedContent == null)
            {
                warehouse.qziin(new irtks[] { this.contentType, this.encryptionAlgorithm });
            }
            else
            {
                warehouse.qziin(new irtks[] { this.contentType, this.encryptionAlgorithm, new pcjrg(new EncoderElement(this.encryptedContent), 0, sqabf.clkef) });
            }
        }

        internal vzxfk GetEncryptedContent()
        {
            return this.encryptedContent;
        }

        internal vjxis GetEncryptionAlgorithm()
        {
            // Converts the stored hfszi through deoha on each call.
            return this.encryptionAlgorithm.deoha();
        }

        // Properties
        public suvob ContentType
        {
            get
            {
                return this.contentType;
            }
        }

        public hfszi EncryptionAlgorithm
        {
            get
            {
                return this.encryptionAlgorithm;
            }
        }

        // Fields
        private suvob contentType;
        private hfszi encryptionAlgorithm;
        private vzxfk encryptedContent;
    }
}
