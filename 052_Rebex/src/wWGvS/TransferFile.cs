namespace wWGvS
{
    /// <summary>
    /// Class representing file to be transfered.
    /// </summary>
    internal class TransferFile : TransferItem
    {
        private object _item;
        private long _length;

        /// <summary>
        /// Gets file descriptor if supported by the file system (e.g., FileInfo).
        /// </summary>
        public object Item
        {
            get { return _item; }
        }

        /// <summary>
        /// Gets file length.
        /// </summary>
        public long Length
        {
            get { return _length; }
        }

        /// <summary>
        /// Always marks the item as a file. Item and length are stored as given, and nothing here
        /// checks length against the file.
        /// </summary>
        public TransferFile(object item, LFodUZ element, string sourcePath, string fileName, long length)
            : base(element, sourcePath, fileName, true)
        {
            _item = item;
            _length = length;
        }
    }
}
