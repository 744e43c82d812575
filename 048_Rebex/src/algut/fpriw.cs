/*
 * Thin forwarding helpers: one hands a request to the palette writer, the other passes a route
 * builder on to wdqlb.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace algut
{
    internal static partial class fpriw
    {
        internal static Task wuiqb(HttpContext a
            ) {
            return PaletteOverride.
                   WritePalette
                   (a);
        }

        internal static void fvtfa(IEndpointRouteBuilder a
            ) {
            fpriw.
                   wdqlb
                   (a);
        }
    }
}
