/*
 * Byte enumeration with two members, 0 and 1; zero is the default.
 */
namespace jmfbx
{
    internal enum vjaek : byte
    {
        tqjda = 0,
        uwzry = 1,
    }
}
