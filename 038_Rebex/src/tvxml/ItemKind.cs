/*
 * Kind of file system item: file, directory, link, or Unknown at zero.
 */
namespace tvxml
{
    internal enum ItemKind
    {
        Unknown = 0,
        File = 1,
        Directory = 2,
        Link = 3,
    }
}
