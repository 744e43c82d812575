namespace wWGvS
{
    /// <summary>
    /// Class representing file or directory to be transfered.
    /// </summary>
    internal abstract class TransferItem
    {
        /// <summary>
        /// Protected so subclasses can set it; IsFile only exposes it.
        /// </summary>
        protected bool _isFile;
        protected LFodUZ _element;
        private string _sourcePath;
        private string _fileName;

        /// <summary>
        /// Checks whether the current descriptor represents a file.
        /// </summary>
        public bool IsFile
        {
            get { return _isFile; }
        }

        /// <summary>
        /// Gets the folder element used for transferring.
        /// </summary>
        public LFodUZ Element
        {
            get { return _element; }
        }

        /// <summary>
        /// Gets the source path.
        /// </summary>
        public string SourcePath
        {
            get { return _sourcePath; }
        }

        /// <summary>
        /// Gets the file name.
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
        }

        /// <summary>
        /// Subclasses fix isFile: TransferFile always passes true and TransferFolder always passes
        /// false. All values are stored as given, without checks.
        /// </summary>
        protected TransferItem(LFodUZ element, string sourcePath, string fileName, bool isFile)
        {
            _isFile = isFile;
            _element = element;
            _sourcePath = sourcePath;
            _fileName = fileName;
        }
    }
}
