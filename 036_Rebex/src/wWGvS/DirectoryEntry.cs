/*
 * A FileSystemEntry built with IsFile false, standing for a directory under a FileSystemItem.
 */
namespace wWGvS
{
    internal class DirectoryEntry : FileSystemEntry
    {
        public DirectoryEntry(FileSystemItem element, string sourcePath, string fileName) : base(element, sourcePath, fileName, false)
        {
        }
    }
}
