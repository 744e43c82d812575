/*
 * Tracks a set of file system items, queried by item or by path.
 */
using Rebex.IO;

namespace gnyis
{
    internal interface IItemTracker
    {
        void Add(FileSystemItem item);

        void Remove(FileSystemItem item);

        bool Contains(FileSystemItem item);

        bool ContainsPath(string path);
    }

}
