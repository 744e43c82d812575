namespace idwzl
{
    using System;
    using System.Security.Cryptography;

    /// <summary>
    /// Represents a boolean type (tag 0x01). See <a href="http://www.itu.int/rec/X.680/en">ITU-T X.680 08/2015</a> 
    /// for more information.
    /// </summary>
    internal class Asn1Boolean : sykeq
    {
        /// <summary>
        /// Initializes an instance of the <see cref="Asn1Boolean"/> class.
        /// </summary>
        public Asn1Boolean()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Asn1Boolean"/> class using the specified value.
        /// </summary>
        /// <param name="value">Value to be contained in the tag's value.</param>
        /// <remarks>In this implementation, a byte value of 255 represents a Boolean with a value of TRUE and any other value represents a Boolean with a value of FALSE.</remarks>
        public Asn1Boolean(bool value) : base(phfay.srwrd, Encode(value))
        {
        }

        private static byte[] Encode(bool value)
        {
            byte[] n = new byte[1];
            // True is written as 0xFF, the only TRUE byte that GetValue reads back as true.
            n[0] = value ? (byte)0xFF : (byte)0x00;
            return n;
        }

        /// <summary>
        /// Checks the tag type and starts loading of the tag.
        /// </summary>
        public override void pakgs(phfay type, bool isConstructed, int length)
        {
            trfxe.yophy(phfay.srwrd, type, isConstructed);
            base.pakgs(type, isConstructed, length);
        }

        /// <summary>
        /// Parses the value of the tag (buffered by the <see cref="pakgs"/> method).
        /// </summary>
        /// <exception cref="CryptographicException">
        /// Raised when the tag value cannot be parsed.
        /// </exception>
        public override void nbnsl()
        {
            base.nbnsl();
            // The content is validated while decoding, so a malformed BOOLEAN fails in Decode
            // rather than on a later GetValue.
            GetValidatedBuffer();
        }

        private byte[] GetValidatedBuffer()
        {
            byte[] processedBytes = fqijq;
            // The content must be exactly one byte and must agree with edqxa. An empty or two-byte
            // content is rejected.
            if (processedBytes == null || processedBytes.Length != 1 || processedBytes.Length != edqxa)
            {
                throw new CryptographicException("Invalid BOOLEAN value.");
            }

            return processedBytes;
        }


        /// <summary>
        /// Gets the value of the tag.
        /// </summary>
        /// <exception cref="CryptographicException">
        /// Raised when the tag value cannot be parsed.
        /// </exception>
        /// <remarks>In this implementation, a byte value of 255 represents a Boolean with a value of TRUE and any other value represents a Boolean with a value of FALSE.</remarks>
        /// <value>Flag indication boolean value.</value>
        public bool GetValue()
        {
            // This runs again here so that instances built any other way get the same check.
            byte[] processedBytes = GetValidatedBuffer();
            return processedBytes[0] == 0xFF;
        }

        /// <summary>
        /// Decoder for boolean tag
        /// </summary>
        /// <param name="derEncodedBuffer">The byte array containing the whole ASN.1 record.</param>
        /// <returns>ASN.1 BOOLEAN.</returns>
        public static Asn1Boolean Decode(byte[] derEncodedBuffer)
        {
            Asn1Boolean tag = new Asn1Boolean();
            trfxe.aomoj(tag, derEncodedBuffer, 0, derEncodedBuffer.Length);
            return tag;
        }
    }
}
