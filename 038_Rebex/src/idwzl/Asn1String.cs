namespace idwzl
{
    using Rebex;
    using System;
    using System.Text;

    /// <summary>
    /// Represents an ASN.1 character string type. See <a href="http://www.itu.int/rec/X.680/en">ITU-T X.680 08/2015</a> 
    /// for more information.
    /// </summary>
    internal class Asn1String : sykeq
    {
        // encoding actually used for encoding (ASCII for some tags)
        private Encoding encoding;

        // buffered string returned by ToString; or decoded when loaded
        private string value;

        /// <summary>
        /// Initializes a new instance of the <see cref="Asn1String"/> class using the specified tag and octets to be contained in the tag's value.
        /// </summary>
        /// <param name="type">Type of this tag.</param>
        /// <param name="valueBuffer">Byte array of octets to be contained in the tag's value.</param>
        public Asn1String(phfay type, byte[] valueBuffer) : base(type, valueBuffer)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Asn1String"/> class using the specified tag and string value using the specified encoding to be contained in the tag's value.
        /// </summary>
        /// <param name="type">Type of this tag.</param>
        /// <param name="encoding">Encoding to be used for string encoding.</param>
        /// <param name="value">String value to be contained in the tag's value.</param>
        public Asn1String(phfay type, Encoding encoding, string value) : base(type, encoding.GetBytes(value))
        {
            // The encoded bytes are fixed here, so the given string is kept to spare a decode on
            // the first read of Value.
            this.encoding = encoding;
            this.value = value; // speed optimization
        }

        /// <summary>
        /// Initializes an instance of the <see cref="Asn1String"/> class.
        /// </summary>
        public Asn1String()
        {
        }

        /// <summary>
        /// Selects the encoding according to the tag type and starts loading of the tag.
        /// </summary>
        public override void pakgs(phfay type, bool isConstructed, int length)
        {
            // The expected tag passed here is not the one switched on below; the switch decides
            // which string kinds get an encoding.
            trfxe.yophy(phfay.tuerf, type, isConstructed);

            // The encoding must be chosen before base.pakgs runs, because nbnsl decodes with
            // whatever is set here.
            switch (type)
            {
                // ASCII-limited sets
                case phfay.wrmbo:
                case phfay.xecpq:
                    encoding = EncodingTools.ASCII;
                    break;
                // Two bytes per character, high byte first; "AB" is 4 content bytes.
                case phfay.hcgxp:
                    encoding = Encoding.BigEndianUnicode;
                    break;
                case phfay.iipgg:
                    encoding = Encoding.UTF8;
                    break;
                // One byte per character, so any byte sequence decodes without error.
                case phfay.gmonz:
                    encoding = EncodingTools.GetEncoding("iso-8859-1");
                    break;

                // encoding is unknown or not defined
                default:
                    // A null encoding leaves Value null after loading, and ToString then gives an
                    // empty string.
                    encoding = null;
                    break;
            }

            base.pakgs(type, isConstructed, length);
        }

        /// <summary>
        /// Parses the value of the tag (buffered by the <see cref="pakgs"/> method) and fills the string buffer.
        /// </summary>
        public override void nbnsl()
        {
            // The base call must run first so the content bytes are in place before they are
            // decoded.
            base.nbnsl();

            // For tag kinds without an encoding, the raw bytes stay undecoded and Value stays
            // null.
            if (encoding != null)
                value = encoding.GetString(fqijq, 0, fqijq.Length);
        }

        /// <summary>
        /// Gets the decoded string value contained in the tag.
        /// </summary>
        /// <value>String value.</value>
        public string Value => value;

        /// <summary>
        /// Returns the string value of the tag, or an empty string when there is none.
        /// </summary>
        public override string ToString()
        {
            // Never returns null, even for tag kinds that have no encoding.
            if (value == null)
                return "";

            return value;
        }

        /// <summary>
        /// Create a new ASN.1 string tag with the content decoded from the given DER-encoded buffer.
        /// </summary>
        /// <param name="derEncodedBuffer">The byte array containing the whole ASN.1 record.</param>
        /// <returns>ASN.1 string.</returns>
        public static Asn1String Decode(byte[] derEncodedBuffer)
        {
            Asn1String tag = new Asn1String();
            // The whole array, from offset 0 to its end, is parsed as a single record.
            trfxe.aomoj(tag, derEncodedBuffer, 0, derEncodedBuffer.Length);
            return tag;
        }
    }
}
