/*
 * Declares a mutable struct with a name and three byte-array parts. A copy of the struct shares
 * the same arrays.
 */
using swhhl;

namespace swhhl {
    internal struct NamedKeyParts {
        public string Name;
        public byte[] Part1;
        public byte[] Part2;
        public byte[] Part3;
    }
}
