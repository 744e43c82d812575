/*
 * An int-backed enum with seven consecutive members, 0 through 6.
 */
namespace ityul
{
    internal enum meqnu : int
    {
        aygha = 0,
        aruvg = 1,
        nhfjp = 2,
        kecfw = 3,
        gtoka = 4,
        nukci = 5,
        ffpbm = 6
    }
}
