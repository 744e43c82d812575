/*
 * Presents a wrapped inner file system as a file system, an item and an enumerable of items; every
 * member comes from the base class.
 */
using System.Collections.Generic;

namespace Rebex.FileSystem
{
    class WrappedFileSystem : FileSystemWrapperBase, IFileSystem, IFileSystemItem, IEnumerable<IFileSystemItem>
    {
        /// <summary>
        /// All four arguments pass unchanged to the base constructor, and auxItem defaults to null
        /// when omitted.
        /// </summary>
        public WrappedFileSystem(IFileSystem innerFileSystem, FileSystemLogWriter logWriter, IFileSystemItem rootItem, AuxiliaryItem auxItem = null)
            : base(innerFileSystem, logWriter, rootItem, auxItem)
        {
        }
    }
}
