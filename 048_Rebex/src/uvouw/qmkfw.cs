using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using System;

namespace uvouw
{
    internal static partial class qmkfw
    {
        /// <summary>Class for setting routes.</summary>
        [global::System.Serializable]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal static class RouteConfig
        {
            /// <summary>Set the routes.</summary>
            /// <param name="endpoints">An endpoint builder of routes.</param>
            internal static void Configure(IEndpointRouteBuilder endpoints)
            {
                // Route registration lives in the shared setup, so this only forwards the builder
                // and adds no routes of its own.
                qmkfw.nbucf(endpoints);
            }
        }

        /// <summary>Class containing function for the customization file of CSS.</summary>
        [global::System.Serializable]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal static class CustomStylesHandler
        {
            /// <summary>Set CSS as the response of the customization file.</summary>
            /// <param name="context">An HTTP context to be used to get services and the response.</param>
            /// <returns>A task that represents the asynchronous operation.</returns>
            internal static global::System.Threading.Tasks.Task Handle(HttpContext context)
            {
                // Forwards unchanged to the module function, so the CSS served here always matches
                // what that function builds from the current customization or the defaults.
                return ghzmz.sbpkg(context);
            }
        }
    }
}
