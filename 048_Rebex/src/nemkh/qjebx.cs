/*
 * Holds two closure classes that route HTTP work into nemkh code. StylesheetHandler answers a
 * request with the task from CustomCss.WriteStylesheet, and EndpointMapping passes the endpoint
 * route builder on to qjebx.cxynv.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace nemkh
{
    internal static partial class qjebx
    {
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal static class StylesheetHandler
        {
            /// <summary>
            /// Returns the write task without awaiting it, so completion and any write error
            /// surface through that task.
            /// </summary>
            internal static global::System.Threading.Tasks.Task Handle(global::Microsoft.AspNetCore.Http.HttpContext context)
            {
                return global::nemkh.CustomCss.WriteStylesheet(context);
            }
        }

        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal static class EndpointMapping
        {
            internal static void Map(global::Microsoft.AspNetCore.Routing.IEndpointRouteBuilder endpoints)
            {
                global::nemkh.qjebx.cxynv(endpoints);
            }
        }
    }
}
