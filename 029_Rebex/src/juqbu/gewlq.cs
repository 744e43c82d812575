/*
 * Byte-sized enum with two values, 0 and 1.
 */
namespace juqbu
{
    enum gewlq : byte
    {
        ouxwd = 0,
        tsjbj = 1,
    }
}
