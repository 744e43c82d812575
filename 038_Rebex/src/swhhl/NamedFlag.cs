/*
 * Struct that pairs a string Name with a bool Flag.
 */
namespace swhhl {
    internal struct NamedFlag {
        public string Name;
        public bool Flag;
    }
}
