/*
 * Chooses whether an archive is used for reading (0) or writing (1).
 */
namespace Rebex.IO.Compression
{
        internal enum ArchiveMode
        {
                Read,
                Write
        }
}
