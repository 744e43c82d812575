/*
 * A write-only irtks that emits a vzxfk as its single child. Each decode member throws
 * NotSupportedException, so it can take part in encoding only.
 */
namespace lsjqb
{
    using System;
    using System.Security.Cryptography;
    using Rebex;

    internal class EncoderElement : irtks
    {
        // Methods
        public EncoderElement(vzxfk encoder)
        {
            this.encoder = encoder;
        }

        void irtks.clsui(sqabf warehouse_context, bool constructed, int tag)
        {
            throw new NotSupportedException();
        }

        irtks irtks.dtrwr(sqabf warehouse_context, bool constructed, int index)
        {
            throw new NotSupportedException();
        }

        void irtks.hgrbi(byte[] data, int offset, int count)
        {
            throw new NotSupportedException();
        }

        void irtks.uzcyw()
        {
            throw new NotSupportedException();
        }

        void irtks.xytpx(euamn warehouse)
        {
            // Lets a vzxfk stand where an irtks is expected, as inside the pcjrg that
            // EncryptedContentInfo builds when encoding.
            warehouse.qziin(new irtks[] { this.encoder });
        }

        // Fields
        private readonly vzxfk encoder;
    }
}
