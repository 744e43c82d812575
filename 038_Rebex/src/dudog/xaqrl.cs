/*
 * Declares an int enum with three consecutive values, 0 to 2; shrdq is the default.
 */
namespace dudog {


    internal enum xaqrl : int {
        shrdq = 0,
        wejod = 1,
        lsqic = 2,
    }
}
