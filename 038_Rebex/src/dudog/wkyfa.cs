/*
 * Declares a two-value int enum, 0 and 1, with qyoal as the default.
 */
namespace dudog { 


    internal enum wkyfa : int {
        qyoal = 0,
        hgmqs = 1,
    }
}
