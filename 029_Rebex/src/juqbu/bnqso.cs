/*
 * Byte-sized enum with two values, 0 and 1.
 */
namespace juqbu
{
    enum bnqso : byte
    {
        jyflc = 0,
        fqyur = 1,
    }
}
