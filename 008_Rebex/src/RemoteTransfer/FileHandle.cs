namespace RemoteTransfer
{
    /// <summary>
    /// SFTP file handle.
    /// </summary>
    internal class FileHandle
    {
        /// <summary>
        /// The handle is stored as given, not copied.
        /// </summary>
        private byte[] _handle;

        /// <summary>Returns the file handle.</summary>
        public byte[] Handle { get { return _handle; } }

        /// <summary>
        /// Creates an instance of a FileHandle.
        /// </summary>
        public FileHandle(byte[] handle)
        {
            _handle = handle;
        }
    }
}
