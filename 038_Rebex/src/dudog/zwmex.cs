/*
 * Declares flags in which cfhoz (3) and wjszc (5) both include udfnp (1).
 */
using Rebex;

namespace dudog { 


    [System.Flags]
    internal enum zwmex : int {
        ugqsn = 0,
        udfnp = 1 << 0,
        cfhoz = udfnp | 1 << 1,
        wjszc = udfnp | 1 << 2,
    }
}
