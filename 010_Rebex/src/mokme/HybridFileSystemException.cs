using fuzcf;
using mokme;

namespace mokme
{
    /// <exclude/>
    internal class HybridFileSystemException : Rebex.IO.FileSystem.FileSystemException
    {
        /// <exclude/>
        public HybridFileSystemException()
        {
        }

        /// <exclude/>
        public HybridFileSystemException(string message) : base(message)
        {
        }

        /// <exclude/>
        public HybridFileSystemException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
