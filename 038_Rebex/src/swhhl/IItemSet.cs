/*
 * Set of file system items that supports add, remove, and membership checks by item or by path
 * string.
 */
namespace swhhl {
    using Rebex.IO.FileSystem;

    internal interface IItemSet {
        void Add(Rebex.IO.FileSystemItem item);
        void Remove(Rebex.IO.FileSystemItem item);
        bool Contains(Rebex.IO.FileSystemItem item);
        bool Contains(string path);

    }
}
