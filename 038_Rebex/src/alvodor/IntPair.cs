/*
 * Holds two integers marked nrgio, with a shared static default that sets both to 16.
 */
namespace alvodor
{
    internal struct IntPair
    {
        [nrgio]
        public int First;
        [nrgio]
        public int Second;

        public string Identity(string value)
        {
            return value;
        }

        [nrgio]
        public static IntPair Default = new IntPair { Second = 0x10, First = 0x10 };
    }
}
