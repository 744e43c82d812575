namespace FileSystemMapping
{
    /// <summary>
    /// Implements a mapped subdirectory of a mapped root
    /// </summary>
    class MappedDirectoryInfo : MappedNodeInfo
    {
        #region constructor and properties

        /// <summary>
        /// instantiates a new directory under 'parent', backed by the specified source node
        /// </summary>
        public MappedDirectoryInfo(IMappedDirectory parent, MappedRoot root, IMappedNode source, NodeSecurity security = null)
            : base(parent, root, source, security)
        {
        }
        #endregion
    }
}
