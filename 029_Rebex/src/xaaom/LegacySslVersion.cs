/*
 * Old protocol versions: Ssl20 is 0 and Ssl30 follows as 1.
 */
using xaaom;

namespace xaaom
{
    internal enum LegacySslVersion : int
    {
        Ssl20 = 0,

        Ssl30,
    }
}
