/*
 * Byte-sized file entry kinds numbered from 1, so zero names none.
 */
namespace lagni {
    internal enum FileItemType : byte {
        Regular = 1,
        Directory = 2,
        Symlink = 3,
        Special = 4,
        Unknown = 5,
    }
}
