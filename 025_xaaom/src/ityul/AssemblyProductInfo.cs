/*
 * Returns a new pauak built from fixed values: two members of other types, a name string, a build
 * number and two version strings.
 */
using System.Resources;

namespace ityul
{
    static class AssemblyProductInfo
    {
        public static pauak GetProductInfo()
        {
            return new pauak(
                ytfpb.rwkrk,
              "Terminal.Control", 9820, "8.0.9820", ".NET Framework 3.5 SP1", phszl.zzxpm
            );
        }
    }
}
