namespace shcnf
{
    internal class VirtualFileSystem : VirtualFileSystemBase
    {
        public VirtualFileSystem(VirtualFileSystemProvider vfsProvider, PathMapping pathMapping) : base(vfsProvider, pathMapping)
        {
        }

        /// <summary>
        /// Gets the name of the file system.
        /// </summary>
        public override string FileSystemName
        {
            get
            {
                // The usability check runs before the name is read.
                CheckDisposed();
                // The name comes from the shared default settings, not from the provider or path
                // mapping, so every instance reports the same name.
                return FileSystemSettings.Default.FileSystemName;
            }
        }

        /// <summary>
        /// Gets the containing folder for the specified path, using the provided path mapping.
        /// </summary>
        /// <param name="path">Path to the target resource expressed in the namespace of a file system.</param>
        /// <param name="pathMapping">Mapping of virtual paths used by the file system.</param>
        /// <returns>
        /// The path of the folder that contains the specified path.
        /// </returns>
        protected override FileSystemPath GetContainingFolderInformation(FileSystemPath path, FileSystemPathMapping pathMapping)
        {
            // Uses the mapping passed by the caller rather than the one given to the constructor.
            return FileSystemEngine.GetContainingFolder(path, pathMapping, this);
        }
    }
}
