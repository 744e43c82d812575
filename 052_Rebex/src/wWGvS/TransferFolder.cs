namespace wWGvS
{
    /// <summary>
    /// Class representing folder to be transfered.
    /// </summary>
    internal class TransferFolder : TransferItem
    {
        /// <summary>
        /// Always marks the item as a folder, which carries no length.
        /// </summary>
        public TransferFolder(LFodUZ element, string sourcePath, string fileName)
            : base(element, sourcePath, fileName, false)
        {
        }
    }
}
