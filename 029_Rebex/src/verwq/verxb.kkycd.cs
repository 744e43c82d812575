namespace verwq 
{
    /// <summary>
    /// Holds the tag size and block size of a cipher.
    /// </summary>
    internal class kkycd
    {
        nrqmi blockSize;
        oiqjw tagSize;
        
        public kkycd(oiqjw tagSize, nrqmi blockSize)
        {
            // Both values are stored without validation; the tag size can still be changed later,
            // while the block size is fixed after construction.
            this.grrye = tagSize;
            this.wzjau = blockSize;
        }

        public nrqmi wzjau
        {
            get { return this.blockSize; }
            private set { this.blockSize = value; }
        }

        public oiqjw grrye
        {
            get { return this.tagSize; }
            set { this.tagSize = value; }
        }
    }
}
