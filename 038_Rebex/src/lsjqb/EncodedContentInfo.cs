/*
 * Holds a suvob content type and an optional vzxfk content. The content sits behind a ygcez
 * wrapper at child index 0x10000 and is written only when present, so a detached or null source
 * leaves just the type. GetContent and SetContent let callers read or swap the vzxfk after
 * construction.
 */
namespace lsjqb
{
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using Rebex;

    internal class EncodedContentInfo : irtks
    {
        // Methods
        public EncodedContentInfo()
        {
        }

        public EncodedContentInfo(ContentInfo data, bool detached)
        {
            // A null ContentInfo gives the default type bc.cg(0x150) and no content; detached
            // keeps the type of data but drops its content.
            if (data == null)
            {
                this.contentType = new suvob(bc.cg(0x150));
            }
            else
            {
                this.contentType = new suvob(data.ContentType);
                if (!detached)
                {
                    this.content = data.GetContentEncoder();
                }
            }
        }

        public EncodedContentInfo Clone()
        {
            // The clone shares the same suvob but takes content.okfmb() instead of the same vzxfk
            // reference.
            return new EncodedContentInfo { contentType = this.contentType, content = (this.content == null) ? null : this.content.okfmb() };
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
                    this.contentType = new suvob();
                    return this.contentType;

                case 0x10000:
                    this.content = new vzxfk();
                    return new ygcez(this.content, 0);
            }
            return null;
        }

        void irtks.hgrbi(byte[] data, int offset, int count)
        {
        }

        void irtks.uzcyw()
        {
            // Only the type is required after decoding; content stays null when the input has
            // none.
            if (this.contentType == null)
            {
                throw new CryptographicException(bc.cg(0x13b));
            }
        }

        void irtks.xytpx(euamn warehouse)
        {
            if (this.content == null)
            {
                warehouse.qziin(new irtks[] { this.contentType });
            }
            else
            {
                warehouse.qziin(new irtks[] { this.contentType, new ygcez(this.content, 0) });
            }
        }

        public void SetContent(vzxfk ychsx)
        {
            // Passing null makes the next encoding write only the content type.
            this.content = ychsx;
        }

        public vzxfk GetContent()
        {
            return this.content;
        }

        // Properties
        public suvob ContentType
        {
            get
            {
                return this.contentType;
            }
        }

        // Fields
        private suvob contentType;
        private vzxfk content;
    }
}
