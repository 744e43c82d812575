/*
 * Serves a generated stylesheet over HTTP. The handler looks up an optional UICustomization from
 * the request's services and turns it into a palette with vozix.WebPalette.nkdjz. It then renders
 * that palette to CSS text with vozix.kemzg and writes it as the response body. Small wrapper
 * classes expose the handler and a route registration as Invoke entry points.
 */
using System;
using Microsoft.FSharp.Core;
using System.Threading.Tasks;
using Rebex.DorviFen.Common.Data;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Routing;
using Rebex.DorviFen.WA.Server.Impl;


namespace crric
{
    static partial class tmjif
    {
        [Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping((global::Microsoft.FSharp.Core.SourceConstructFlags) 6)]
        internal static class StylesheetHandler
        {
            internal static global::System.Threading.Tasks.Task Invoke(global::Microsoft.AspNetCore.Http.HttpContext p0) => phjjz.zcrir(p0);
        }

        [Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping((global::Microsoft.FSharp.Core.SourceConstructFlags) 6)]
        internal static class RouteRegistration
        {
            internal static void Invoke(global::Microsoft.AspNetCore.Routing.IEndpointRouteBuilder p0) => tmjif.aszzz(p0);
        }
    }

    [global::Microsoft.FSharp.Core.CompilationMapping((global::Microsoft.FSharp.Core.SourceConstructFlags) 7)]
    public static class phjjz
    {
        public static global::System.Threading.Tasks.Task zcrir(global::Microsoft.AspNetCore.Http.HttpContext p0)
        {
            // When no UICustomization is registered, null is passed, which F# reads as None.
            FSharpOption<UICustomization> customization = p0.RequestServices.GetService(typeof(UICustomization)) is UICustomization c ? FSharpOption<UICustomization>.Some(c) : null;
            var palette = vozix.WebPalette.nkdjz(customization);
            var cssContent = vozix.kemzg(palette);
            // The content type is set before WriteAsync because headers go out once the body
            // starts.
            p0.Response.ContentType = "text/css";
            return p0.Response.WriteAsync(cssContent);
        }
    }
}
