/*
 * Exposes one IFileSystemApi through its Api property.
 */
namespace gejbz
{
    internal interface IFileSystemApiProvider
    {
        IFileSystemApi Api { get; }
    }
}
