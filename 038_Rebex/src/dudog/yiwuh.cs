/*
 * Declares an int enum with three consecutive values, 0 to 2; ucmpz is the default.
 */
namespace dudog { 


    internal enum yiwuh : int {
        ucmpz = 0,
        llcaq = 1,
        ogevp = 2,
    }
}
