/*
 * Declares an int enum with three consecutive values, 0 to 2; lklxn is the default.
 */
namespace dudog { 


    internal enum yaoqo : int {
        lklxn = 0,
        drrhs = 1,
        sucuv = 2,
    }
}
