/*
 * Byte-sized enum with values 1, 3 and 4; 2 has no member.
 */
namespace juqbu
{
    enum hhqhn : byte
    {
        bgbbp = 1,
        sflyd = 3,
        tngzw = 4,
    }
}
