/*
 * Defines a folder that adds no behaviour to CoreStorageFolder beyond the interfaces it lists.
 */
using System.Collections;
using System.Collections.Generic;
using Rebex;

namespace Rebex.FileSystem
{
    class FileSystemFolder : CoreStorageFolder, IStorage, IStorageEntry, IEnumerable<IStorageEntry>, IEnumerable
    {
        /// <summary>
        /// All four arguments pass unchanged to the base constructor, and operations is null when
        /// omitted.
        /// </summary>
        public FileSystemFolder(IStorage storage, ImmutableStoragePath path, IStorageEntry entry, IStorageFolderOperations operations = null)
            : base(storage, path, entry, operations)
        {
        }
    }
}
