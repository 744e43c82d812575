/*
 * Hands out an IFileSystem through a single read-only property.
 */
namespace tvxml
{
    internal interface IFileSystemProvider
    {
        IFileSystem FileSystem { get; }
    }
}
