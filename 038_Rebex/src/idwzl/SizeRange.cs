/*
 * Holds a Low/High pair of ints, whose Default is 16 for both, plus a Transform that returns its
 * input unchanged.
 */
namespace idwzl
{
    internal struct SizeRange
    {
        [oasrs]
        public int Low;
        [oasrs]
        public int High;

        public string Transform(string value) {
            return value;
        }

        [oasrs]
        public static SizeRange Default = new SizeRange() {High = 16, Low = 16};
    }
}
