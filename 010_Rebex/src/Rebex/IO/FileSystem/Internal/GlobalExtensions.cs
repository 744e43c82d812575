namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// Global transformations with file/node types and extension methods
    /// </summary>
    static class GlobalExtensions
    {
        /// <summary>
        /// Performs an explicit type transformaton - doesn't modify the object (for extension methods)
        /// </summary>
        /// <param name="node">Node to transform</param>
        /// <returns><c>null</c> if <paramref name="node"/> is <c>null</c>, otherwise <paramref name="node"/></returns>
        public static XN ToInternalDirectory(this DirectoryNode node)
        {
            // A null node yields null instead of throwing, so callers can chain this on optional
            // references without checking first.
            if (node == null)
                return null;
            // The same object is returned under its internal type; nothing is copied or changed.
            return node.TM();
        }
        /// <summary>
        /// Performs an explicit type transformaton - doesn't modify the object (for extension methods)
        /// </summary>
        /// <param name="node">Node to transform</param>
        /// <returns><c>null</c> if <paramref name="node"/> is <c>null</c>, otherwise <paramref name="node"/></returns>
        public static FN ToInternalFile(this FileNode node)
        {
            // Null passes through as null, as for directories.
            if (node == null)
                return null;
            return node.BM();
        }
        /// <summary>
        /// Performs an explicit type transformaton - doesn't modify the object (for extension methods)
        /// </summary>
        /// <param name="node">Node to transform</param>
        /// <returns><c>null</c> if <paramref name="node"/> is <c>null</c>, otherwise <paramref name="node"/></returns>
        public static HN ToInternalNode(this NodeBase node)
        {
            if (node == null)
                return null;
            // Works for any node kind, so the result may be a file, directory or link depending on
            // what was passed.
            return node.MM();
        }
    }
}
