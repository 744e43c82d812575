/*
 * Holds two static handlers for Startup. The first answers an HTTP request through
 * WADynamicStyle.Write, which looks up an optional UICustomization service, builds a palette from
 * it and writes the resulting stylesheet as text/css. The second passes an endpoint route builder
 * straight to Startup.lnppb.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Rebex.DorviFen.WA.Server
{
    internal static partial class Startup
    {
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal static class WriteStyleHandler
        {
            /// <summary>
            /// The write task is returned without being awaited, so its completion and any failure
            /// go to whoever awaits this handler.
            /// </summary>
            internal static Task Invoke(Microsoft.AspNetCore.Http.HttpContext context)
            {
                return WADynamicStyle.Write(context);
            }
        }

        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal static class EndpointsHandler
        {
            /// <summary>
            /// Registers nothing itself; the builder is handed on unchanged to Startup.lnppb.
            /// </summary>
            internal static void Invoke(Microsoft.AspNetCore.Routing.IEndpointRouteBuilder endpoints)
            {
                Startup.lnppb(endpoints);
            }
        }
    }
}
