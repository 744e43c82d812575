/*
 * Byte-sized enum naming four consecutive values, 20 through 23.
 */
namespace juqbu
{
    enum ContentType : byte
    {
        oxqbh = 20,
        omruj = 21,
        nvbpw = 22,
        qvabo = 23,
    }
}
