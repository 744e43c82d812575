/*
 * Mutable struct holding four public int fields, Item1 to Item4.
 */
namespace swhhl {

    internal struct IntQuad {
        public int Item1;
        public int Item2;
        public int Item3;
        public int Item4;
    }
}
