namespace idwzl
{
    using System.Security.Cryptography;
    using Rebex;

    /// <summary>
    /// Represents an Enumerated type (tag 0x0A). See <a href="http://www.itu.int/rec/X.680/en">ITU-T X.680 08/2015</a>
    /// for more information.
    /// </summary>
    /// <remarks>
    /// <p style="margin-bottom: 6px; margin-top: 6px">ASN.1 definition of Enumerated:</p>
    /// <code>ENUMERATED ::= [UNIVERSAL 10] IMPLICIT INTEGER</code>
    /// </remarks>
    internal class Asn1Enumerated : sykeq
    {
        /// <summary>
        /// Initializes an instance of the <see cref="Asn1Enumerated"/> class.
        /// </summary>
        internal Asn1Enumerated()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Asn1Enumerated"/> class using the specified value.
        /// </summary>
        /// <param name="value">Value to be contained in the tag's value.</param>
        public Asn1Enumerated(int value) : base(phfay.nolsj, Encode(value))
        {
        }

        private static byte[] Encode(int value)
        {
            // The true flag is passed as shown. The resulting bytes become the tag content.
            return ((sibwk)value).gdzou(true);
        }

        /// <summary>
        /// Checks the tag type and starts loading of the tag.
        /// </summary>
        /// <exception cref="CryptographicException">
        /// Raised when the tag is invalid.
        /// </exception>
        public override void pakgs(phfay type, bool isConstructed, int length)
        {
            trfxe.yophy(phfay.nolsj, type, isConstructed);
            base.pakgs(type, isConstructed, length);
        }

        /// <summary>
        /// Parses the tag from the value buffer (from the previously <see cref="pakgs"/> method).
        /// </summary>
        /// <exception cref="CryptographicException">
        /// Raised when the internal value buffer is empty or invalid.
        /// </exception>
        public override void nbnsl()
        {
            base.nbnsl();
            // Validation runs while decoding, so an empty or inconsistent ENUMERATED fails in
            // Decode.
            GetValidatedBuffer();
        }

        private byte[] GetValidatedBuffer()
        {
            byte[] processedBytes = fqijq;
            // At least one content byte is required; zero-length content is rejected instead of
            // being read as 0.
            if (processedBytes == null || processedBytes.Length == 0 || processedBytes.Length != edqxa)
            {
                throw new CryptographicException("Invalid ENUMERATED value.");
            }

            return processedBytes;
        }

        /// <summary>
        /// Gets the value of the tag.
        /// </summary>
        /// <exception cref="CryptographicException">
        /// Raised when the tag value cannot be parsed or is out of supported range.
        /// </exception>
        public int GetValue()
        {
            byte[] processedBytes = GetValidatedBuffer();

            sibwk data = sibwk.ummgk(processedBytes);
            // This yields no value when the number does not fit in an int. That case is reported
            // as out of range instead of being truncated.
            int? n = data.wtcdm();
            if (!n.HasValue)
                throw new CryptographicException("ENUMERATED value is out of supported range.");

            return n.Value;
        }

        /// <summary>
        /// Decoder for byte[] with stored ENUMERATED tag value
        /// </summary>
        /// <param name="derEncodedBuffer">The byte array containing the whole ASN.1 record.</param>
        /// <returns>ASN.1 ENUMERATED.</returns>
        public static Asn1Enumerated Decode(byte[] derEncodedBuffer)
        {
            Asn1Enumerated tag = new Asn1Enumerated();
            trfxe.aomoj(tag, derEncodedBuffer, 0, derEncodedBuffer.Length);
            return tag;
        }
    }
}
