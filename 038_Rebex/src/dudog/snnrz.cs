/*
 * Declares an int-backed enum with three consecutive values, 0 through 2, so mbavc is also the
 * default value.
 */
using System.Security.Cryptography;

namespace dudog {
    internal enum snnrz : int {
        mbavc = 0,
        ppjiw = 1,
        hvhxf = 2,
    }

    
    /***************************************************************************
    * End of namespace.
    ****************************************************************************/
}
