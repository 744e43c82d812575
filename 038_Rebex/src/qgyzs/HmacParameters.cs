/*
 * Four public byte-array fields. A default instance leaves all four null.
 */
namespace qgyzs
{
    public struct HmacParameters
    {
        public byte[] Part1;
        public byte[] Part2;
        public byte[] Part3;
        public byte[] Part4;
    }
}
