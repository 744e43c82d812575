/*
 * Declares a value type that pairs a string with a bool; its default is null and false.
 */
namespace dudog {

        internal struct uwwdy {
            public string zkkyp;
            public bool fhhhx;
        }
}
