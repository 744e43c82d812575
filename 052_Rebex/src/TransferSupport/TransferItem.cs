namespace TransferSupport {
    /// <summary>
    /// Describes one item to transfer. Every field is set only by a constructor and exposed
    /// read-only, so an item never changes after it is created.
    /// </summary>
    internal class TransferItem {
        private object _item;

        private string _fileName;

        private string _filePath;

        private long _length;

        private bool _isDirectory;

        /// <summary>
        /// Gets associated user data.
        /// </summary>
        public object UserData {
            get {
                return _item;
            }
        }

        /// <summary>
        /// Gets item name.
        /// </summary>
        public string Name {
            get {
                return _fileName;
            }
        }

        /// <summary>
        /// Gets item path (null if unknown).
        /// </summary>
        public string Path {
            get {
                return _filePath;
            }
        }

        /// <summary>
        /// Gets item size in bytes (0 if unknown).
        /// </summary>
        public long Length {
            get {
                return _length;
            }
        }

        /// <summary>
        /// Gets whether this item is a folder (false if unknown).
        /// </summary>
        public bool IsDirectory {
            get {
                return _isDirectory;
            }
        }

        /// <summary>
        /// This short form passes a null path and false for IsDirectory, so such an item reads as a
        /// file with an unknown path.
        /// </summary>
        public TransferItem(object item, string fileName, long length)
            : this(item, fileName, null, length, false) {
        }

        public TransferItem(object item, string fileName, string filePath, long length, bool isDirectory) {
            _item = item;
            _fileName = fileName;
            _filePath = filePath;
            // IsDirectory and Length are taken as given, so a folder may carry any length,
            // including zero.
            _isDirectory = isDirectory;
            _length = length;
        }

    }
}
