/*
 * Item kinds; NotFound is 32768 (0x8000), far above the others.
 */
namespace Rebex.IO.Compression
{
        internal enum ItemKind
        {
                Unknown,
                File,
                Directory,
                NotFound = 32768
        }
}
