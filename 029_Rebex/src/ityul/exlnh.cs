/*
 * An int-backed enum with seven consecutive members, 23 through 29; 0 has no name.
 */
namespace ityul
{
    internal enum exlnh : int
    {
        uulxl = 23,

        gyjld = 24,

        raotk = 25,

        xqcjb = 26,

        ydqoo = 27,

        dlipe = 28,

        rrxsx = 29,
    }
}
