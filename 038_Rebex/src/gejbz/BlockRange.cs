/*
 * Plain mutable struct of four int fields; assigning it copies all four.
 */
namespace gejbz
{
    internal struct BlockRange
    {
        public int Offset;
        public int Length;
        public int Index;
        public int Count;
    }
}
