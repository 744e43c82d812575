/*
 * Serves a stylesheet built from the UI customization registered in the request's services.
 * CssHandler forwards the request to WriteCss, which builds a web palette from that customization
 * and writes the palette's CSS as the response; EndpointMapping hands the route builder to vrveo.
 */
using System;
using System.Threading.Tasks;
using Microsoft.FSharp.Core;

using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Rebex.DorviFen.Common.Data;

namespace Rebex.DorviFen.WA.Server
{
    internal static partial class WebServerEndpoints
    {
        [System.Serializable, CompilationMapping(SourceConstructFlags.Closure)]
        internal static class CssHandler
        {
            internal static Task Invoke(HttpContext ctx)
            {
                return CustomizationCss.WriteCss(ctx);
            }
        }

        [System.Serializable, CompilationMapping(SourceConstructFlags.Closure)]
        internal static class EndpointMapping
        {
            internal static void Invoke(IEndpointRouteBuilder endpoints)
            {
                vrveo(endpoints);
            }
        }
    }

    [CompilationMapping(SourceConstructFlags.Module)]
    public static class CustomizationCss
    {
        public static Task WriteCss(HttpContext ctx)
        {
            var customization = (UICustomization)((IServiceProvider)ctx.RequestServices).GetService(typeof(UICustomization));
            // GetService returns null when no UICustomization is registered, so that case is
            // passed on as None rather than as Some wrapping null.
            FSharpOption<UICustomization> uiCustomization = (object)customization == null
                ? null
                : FSharpOption<UICustomization>.Some(customization);
            Palettes.WebPalette palette = Palettes.WebPalette.webPalette(uiCustomization);
            string css = Palettes.css(palette);
            // The content type is set before writing, because response headers can no longer
            // change once the body has started.
            ctx.Response.ContentType = "text/css";
            return ctx.Response.WriteAsync(css, default(System.Threading.CancellationToken));
        }
    }
}
