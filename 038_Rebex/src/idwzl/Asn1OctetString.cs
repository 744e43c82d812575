namespace idwzl
{
    using System;

    /// <summary>
    /// Represents an OCTET STRING type (tag 0x04). See <a href="http://www.itu.int/rec/X.680/en">ITU-T X.680 08/2015</a>
    /// for more information.
    /// </summary>
    internal class Asn1OctetString : sykeq
    {
        /// <summary>
        /// Used by Decode; the tag and content are filled in later by parsing.
        /// </summary>
        internal Asn1OctetString()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Asn1OctetString"/> class using the specified octets to be contained in the tag's value.
        /// </summary>
        /// <param name="valueBuffer">Byte array of octets to be contained in the tag's value.</param>
        /// <remarks>The valueBuffer parameter is copied.</remarks>
        public Asn1OctetString(byte[] valueBuffer) : this(valueBuffer, true)
        {
        }

        /// <summary>
        /// Creates new <see cref="Asn1OctetString"/> instance that contains the given portion of input buffer.
        /// </summary>
        /// <param name="buffer">Material for the <see cref="Asn1OctetString"/>.</param>
        /// <param name="index">Zero-based index of the first octet in the <paramref name="buffer"/> to use.</param>
        /// <param name="count">Number of octets to copy to the <see cref="Asn1OctetString"/>'s value.</param>
        public Asn1OctetString(byte[] buffer, int index, int count) : this(CopyBuffer(buffer, index, count), true)
        {
        }

        /// <summary>
        /// Initializes an instance of the <see cref="Asn1OctetString"/> class.
        /// </summary>
        /// <param name="payload">Array of bytes to be used in the tag.</param>
        /// <param name="clone">Indicates whether the input <paramref name="payload"/> should be cloned.</param>
        public Asn1OctetString(byte[] payload, bool clone) : base(phfay.jedan, clone ? CopyBuffer(payload, 0, payload.Length) : payload)
        {
        }

        /// <summary>
        /// Always returns a new array of exactly count bytes. Array.Copy throws when index and
        /// count run past the end of data.
        /// </summary>
        private static byte[] CopyBuffer(byte[] data, int index, int count)
        {
            // A null data is reported as an argument error here rather than failing inside
            // Array.Copy.
            if (data == null)
                throw new ArgumentNullException("data");

            byte[] copy = new byte[count];
            Array.Copy(data, index, copy, 0, count);
            return copy;
        }

        /// <summary>
        /// Checks the tag type and starts loading of the tag.
        /// </summary>
        public override void pakgs(phfay type, bool isConstructed, int length)
        {
            // Only OCTET STRING tags are accepted before the base starts buffering the content.
            trfxe.yophy(phfay.jedan, type, isConstructed);
            base.pakgs(type, isConstructed, length);
        }

        /// <summary>
        /// Decoder of ASN.1 OCTET STRING tag
        /// </summary>
        /// <param name="derEncodedBuffer">The byte array containing the whole ASN.1 record.</param>
        /// <returns>ASN.1 OCTET STRING.</returns>
        public static Asn1OctetString Decode(byte[] derEncodedBuffer)
        {
            Asn1OctetString tag = new Asn1OctetString();
            // The whole array is parsed as one record, starting at offset 0.
            trfxe.aomoj(tag, derEncodedBuffer, 0, derEncodedBuffer.Length);
            return tag;
        }
    }
}
