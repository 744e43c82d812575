/*
 * Holds two rcxzh constants, each a single bit: 2097152 is 2^21 and 0x400000 is 2^22.
 */
namespace juqbu
{
    static class kmbmn
    {
        public const rcxzh vusxs = (rcxzh)2097152;

        public const rcxzh tzhfs = (rcxzh)0x400000;
    }
}
