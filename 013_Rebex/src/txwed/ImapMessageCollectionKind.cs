/*
 * Enumerates collection kinds; None, the first member, is the default zero value.
 */
using Rebex.Net;

namespace txwed
{
    internal enum ImapMessageCollectionKind
    {
        None,
        SequenceNumbers,
        UniqueIds,
        Mixed,
        Sorted,
        Filtered,
        All
    }
}
