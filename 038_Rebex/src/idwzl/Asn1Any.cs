namespace idwzl
{
    using System;
    using System.IO;
    using Rebex;

    /// <summary>
    /// Represents an unspecified type whose content is kept as is. See <a href="http://www.itu.int/rec/X.680/en">ITU-T X.680 08/2015</a>
    /// for more information.
    /// </summary>
    /// <remarks>
    /// <p style="margin-bottom: 6px; margin-top: 6px">ASN.1 definition of Unspecified:</p>
    /// <code>ANY ::= UNSPECIFIED</code>
    /// <code>ANY DEFINED BY INTEGER ::= [ INTEGER ] UNSPECIFIED</code>
    /// </remarks>
    internal class Asn1Any : nlxon, isfzp
    {
        // underlying buffer, may be shared by several instances
        private oarae data;

        /// <summary>
        /// Initializes a new instance of the <see cref="Asn1Any"/> class.
        /// </summary>
        public Asn1Any() : this(new byte[0])
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Asn1Any"/> class.
        /// </summary>
        /// <param name="data">Array of bytes to be used in the tag.</param>
        public Asn1Any(byte[] data) : base(phfay.jedan)
        {
            // The bytes are copied into a new buffer, so the caller can reuse its array
            // afterwards.
            if (data == null)
                throw new ArgumentNullException("data");

            this.data = new oarae();
            this.data.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Asn1Any"/> class.
        /// </summary>
        /// <param name="data">Buffer with the data to be used in the tag.</param>
        public Asn1Any(oarae data) : base(phfay.jedan)
        {
            // The buffer is taken without copying, so writes through either owner are visible to
            // both.
            this.data = data;
        }

        /// <summary>
        /// Checks the tag type and prepares an empty buffer for the payload.
        /// </summary>
        public override void pakgs(phfay type, bool isConstructed, int length)
        {
            trfxe.yophy(phfay.jedan, type, isConstructed);
            // A fresh buffer is needed before loading. Otherwise decoded chunks would be appended
            // to any existing or shared content.
            data = new oarae();
            base.pakgs(type, isConstructed, length);
        }

        /// <summary>
        /// Stores subsequent chunk of data
        /// </summary>
        /// <param name="buffer">Buffer to store</param>
        /// <param name="offset">Offset of the chunk in the buffer.</param>
        /// <param name="count">Length of the chunk.</param>
        public override void dthzf(byte[] buffer, int offset, int count)
        {
            // Chunks are appended in the order they arrive, so the content equals their
            // concatenation.
            data.Write(buffer, offset, count);
        }

        /// <summary>
        /// Nothing has to be parsed, the content is kept as is.
        /// </summary>
        public override void nbnsl()
        {
        }

        /// <summary>
        /// Gets content length.
        /// </summary>
        public override int edqxa => (int)data.Length;

        /// <summary>
        /// Writes the tag to the specified <paramref name="writer">writer</paramref>.
        /// </summary>
        /// <param name="writer">Writer for the data.</param>
        public override void vdzlq(ezett writer)
        {
            writer.cwkcr(qzjbl, data);
        }
        /// <summary>
        /// Gets the content. This class does minimum processing to prepare value buffer.
        /// </summary>
        public byte[] GetContent()
        {
            return data.xjoxr();
        }

        public void CopyTo(Stream output)
        {
            data.jjzjv(output);
        }

        /// <summary>
        /// The new instance shares this buffer instead of copying it.
        /// </summary>
        internal Asn1Any CreateShared()
        {
            return new Asn1Any(data);
        }

        internal void ForEachChunk(Action<byte[], int> action)
        {
            data.hmrka(action);
        }

        internal cvvhw<byte> GetBuffer()
        {
            return data;
        }

        internal Stream GetStream()
        {
            // Empty content gives a read-only empty stream without touching the buffer.
            if (data.Length == 0)
                return new MemoryStream(new byte[0], false);
            return data.wpmie(0, data.Length);
        }
    }
}
