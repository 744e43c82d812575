/*
 * Two static wrappers adapt module functions to delegate form. One passes each request to
 * ThemeStylesheet.WriteCss to serve the stylesheet. The other passes the endpoint route builder to
 * ytcpe.
 */
using System;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.FSharp.Core;

namespace ifmzl;

internal static partial class woaxz
{

    [Serializable]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal static class ThemeCssHandler
    {
        internal static System.Threading.Tasks.Task Invoke(HttpContext context)
        {
            return ThemeStylesheet.WriteCss(context);
        }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal static class RouteRegistration
    {
        internal static void Invoke(IEndpointRouteBuilder endpoints)
        {
            woaxz.ytcpe(endpoints);
        }
    }
}
