namespace idwzl
{
    /// <summary>
    /// Null tag abstraction (tag 0x05). See <a href="http://www.itu.int/rec/X.680/en">ITU-T X.680 08/2015</a> for more information.
    /// </summary>
    internal class Asn1Null : sykeq
    {
        /// <summary>
        /// Initializes an instance of the <see cref="Asn1Null"/> class.
        /// </summary>
        public Asn1Null() : base(phfay.miykr, new byte[0])
        {
        }

        /// <summary>
        /// Checks the tag type and starts loading of the tag.
        /// </summary>
        /// <exception cref="CryptographicException">
        /// Raised when the tag is not <b>NULL</b>.
        /// </exception>
        public override void pakgs(phfay type, bool isConstructed, int length)
        {
            // Only the NULL tag is accepted here; any other tag is rejected before the base starts
            // loading.
            trfxe.yophy(phfay.miykr, type, isConstructed);
            base.pakgs(type, isConstructed, length);
        }

        /// <summary>
        /// Gets the string representation of this <b>Null</b> tag.
        /// </summary>
        public override string ToString()
        {
            // Fixed text, because a NULL tag has no content to show.
            return "NULL";
        }
    }
}
