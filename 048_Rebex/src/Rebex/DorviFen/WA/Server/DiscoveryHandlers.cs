/*
 * Two nested static classes pass ASP.NET Core calls on to other code. PaletteHandler handles an
 * HTTP request by returning the task from PaletteStyles.ServePaletteCss. RouteMapper takes an
 * endpoint route builder and hands it to DiscoveryHandlers.MapRoutes. Neither class holds state.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace Rebex.DorviFen.WA.Server
{
    internal static partial class DiscoveryHandlers
    {
        
        [global::System.Serializable()]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal static class PaletteHandler
        {
            
            /// <summary>
            /// Returns the CSS-writing task without awaiting it, so the request ends when that
            /// write ends and any error comes through the same task.
            /// </summary>
            internal static global::System.Threading.Tasks.Task Invoke(global::Microsoft.AspNetCore.Http.HttpContext httpContext)
            {
                return global::Rebex.DorviFen.WA.Server.PaletteStyles.ServePaletteCss(httpContext);
            }
        }
        
        [global::System.Serializable()]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal static class RouteMapper
        {
            
            /// <summary>
            /// Passes the endpoint builder straight to MapRoutes and returns nothing.
            /// </summary>
            internal static void Invoke(global::Microsoft.AspNetCore.Routing.IEndpointRouteBuilder endpoints)
            {
                global::Rebex.DorviFen.WA.Server.DiscoveryHandlers.MapRoutes(endpoints);
            }
        }
    }
}
