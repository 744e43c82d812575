namespace niwbg
{
    /// <summary>Represents a cipher block size along with the default encrypted data tag size.</summary>
    internal class inqbt
    {
        /// <summary>
        /// Unlike the block size, the tag size stays publicly settable after construction.
        /// </summary>
        private AuthTagSizeInBytes tag;
        private hknjn blk;

        /// <summary>Gets the default cipher block size.</summary>
        public hknjn bzaqh
        {
            get => blk;
            private set => blk = value;
        }

        /// <summary>Gets the default cipher tag size.</summary>
        public AuthTagSizeInBytes yuqtu
        {
            get => tag;
            set => tag = value;
        }

        /// <summary>Initializes a new instance of the <see cref="inqbt"/> class.</summary>
        /// <param name="tagSize">The default tag size.</param>
        /// <param name="blockSize">The cipher block size.</param>
        public inqbt(AuthTagSizeInBytes tagSize, hknjn blockSize)
        {
            // Both values are stored as given; no check ties the tag size to the block size.
            this.yuqtu = tagSize;
            this.bzaqh = blockSize;
        }
    }
}
