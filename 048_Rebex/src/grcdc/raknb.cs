/*
 * Holds thin routing wrappers. StylesheetEndpoint.Handle is a request delegate that forwards to
 * PaletteStylesheet.WriteStylesheet, and EndpointMapping.Map passes the route builder on to
 * raknb.kvwqh.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.FSharp.Core;

namespace grcdc
{
    internal static partial class raknb
    {
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal static class StylesheetEndpoint
        {
            internal static Task Handle(HttpContext p0)
            {
                // The write task is returned without awaiting, so its completion and any error
                // reach the caller directly.
                return PaletteStylesheet.WriteStylesheet(p0);
            }
        }

        [CompilationMapping(SourceConstructFlags.Closure)]
        internal static class EndpointMapping
        {
            internal static void Map(IEndpointRouteBuilder p0)
            {
                raknb.kvwqh(p0);
            }
        }
    }
}
