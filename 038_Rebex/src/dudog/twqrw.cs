/*
 * Declares two single-bit int values, 1 and 2, without the Flags attribute.
 */
using Rebex;

namespace dudog { 

    internal enum twqrw : int {
        dprbg = 1 << 0,
        ookot = 1 << 1,
    }
}
