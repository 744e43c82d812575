/*
 * Exposes a file system instance to the code that needs one.
 */
namespace gnyis
{
    internal interface IFileSystemSource
    {
        IFileSystem FileSystem { get; }
    }
}
