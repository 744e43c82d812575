/*
 * Defines an entry list type whose only behaviour is inherited from ClonedList.
 */
namespace Rebex.FileSystem;

internal class ClonedEntryList : ClonedList, FileSystemClone, FileSystemEntry, System.Collections.Generic.IEnumerable<FileSystemEntry>, System.Collections.IEnumerable
{
    /// <summary>
    /// Omitting the last argument passes null to the base constructor.
    /// </summary>
    public ClonedEntryList(
        FileSystemClone p0,
        FileSystemProvider p1,
        FileSystemEntry p2,
        EntryCollection? p3 = null)
        : base(p0, p1, p2, p3)
    {
    }
}
