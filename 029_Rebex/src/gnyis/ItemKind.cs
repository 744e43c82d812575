/*
 * Byte-sized item kinds with explicit values 1, 3 and 4; the values 0 and 2 have no name.
 */
namespace gnyis;

enum ItemKind : byte
{
    Primary = 1,
    Secondary = 3,
    Tertiary = 4
}
