namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// Expresses the ability to provide an underlying filesystem.
    /// </summary>
    internal interface ISimpleFileSystemHolder
    {
        /// <summary>
        /// Gets an underlying file system.
        /// </summary>
        /// <value>An underlying file system.</value>
        ISimpleFileSystem SimpleFileSystem { get; }
    }
}
