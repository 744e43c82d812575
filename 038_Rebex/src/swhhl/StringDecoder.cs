/*
 * Holds two offsets, both set to 16 in the shared Instance; Decode returns its argument unchanged.
 */
namespace swhhl
{
    internal struct StringDecoder
    {
        [tzqds]
        public int OffsetA;

        [tzqds]
        public int OffsetB;

        public string Decode(string s)
        {
            return s;
        }

        [tzqds]
        public static StringDecoder Instance = new StringDecoder() { OffsetB = 16, OffsetA = 16 };
    }
}
