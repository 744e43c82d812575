namespace kgduy
{
    /// <summary>
    /// Represents a virtual file system item alias.
    /// </summary>
    internal class VirtualFileSystemItemAlias : xnkoa, yzbez, foclg, System.Collections.Generic.IEnumerable<foclg>, System.Collections.IEnumerable
    {
        #region >> Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="VirtualFileSystemItemAlias"/>.
        /// </summary>
        /// <param name="vfsFile">The required target object.</param>
        /// <param name="aliasPath">The required path for the alias.</param>
        /// <param name="aliasParent">The parent of the alias.</param>
        /// <param name="vfsProvider">The provider of the alias.</param>
        public VirtualFileSystemItemAlias(yzbez vfsFile,
                     knssf aliasPath,
                     foclg aliasParent,
                     cvgfb vfsProvider = null)
            : base(vfsFile, aliasPath, aliasParent, vfsProvider)
        {
        }

        #endregion
    }
}
