/*
 * Kinds of entry; Unknown is the zero default, while RegularFile sits apart at 0x8000.
 */
namespace ZipInternals
{
    internal enum EntryKind
    {
        Unknown,
        Text,
        Binary,
        RegularFile = 0x8000,
    }
}
