namespace Rebex.Net.Tls13
{
    /// <summary>
    /// Holds the tag length and the key length of an AEAD cipher.
    /// </summary>
    internal class SecretSource
    {
        /// <summary>
        /// Pairs the two lengths so tag and key sizes for one cipher travel together.
        /// </summary>
        public SecretSource(TagLength tagLength, KeyLength keyLength)
        {
            TagLength = tagLength;
            KeyLength = keyLength;
        }

        public KeyLength KeyLength
        {
            get;
            private set;
        }

        /// <summary>
        /// Unlike KeyLength, the tag length stays writable after construction.
        /// </summary>
        public TagLength TagLength
        {
            get;
            set;
        }
    }
}
