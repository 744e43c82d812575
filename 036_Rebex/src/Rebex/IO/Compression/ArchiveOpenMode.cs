/*
 * Lists the three ways an archive can be opened: read, create or update.
 */
namespace Rebex.IO.Compression
{
    internal enum ArchiveOpenMode : int
    {
        Read, 
        Create, 
        Update
    }
}
