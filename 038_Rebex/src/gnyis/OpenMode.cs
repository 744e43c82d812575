/*
 * File open modes numbered 1 to 5; the default value, zero, matches none of them.
 */
namespace gnyis
{
internal enum OpenMode
{
    CreateNew = 1,
    Create = 2,
    Open = 3,
    OpenOrCreate = 4,
    Truncate = 5
}
}
