/*
 * Byte-sized enum with the values 1 to 3; zero has no named member.
 */
namespace htzcw
{
    internal enum pjifw : byte
    {
        lazke = 1,
        tmgnd = 2,
        xmnkb = 3,
    }
}
