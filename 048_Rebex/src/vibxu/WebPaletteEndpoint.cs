/*
 * Serves a CSS stylesheet built from an optional UICustomization service, which is turned into a
 * palette and rendered as the response body. HandlePalette.Invoke forwards to this handler, and
 * MapEndpoints.Invoke hands route registration to fwwgw.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.Http;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;
using static vibxu.odxcj;

namespace vibxu
{
    internal static partial class odxcj
    {
        internal static class HandlePalette
        {
            internal static Task Invoke(HttpContext context)
            {
                return WebPaletteHandler.HandleAsync(context);
            }
        }

        internal static class MapEndpoints
        {
            internal static void Invoke(IEndpointRouteBuilder endpoints)
            {
                odxcj.fwwgw(endpoints);
            }
        }
    }

    public static class WebPaletteHandler
    {
        public static Task HandleAsync(HttpContext context)
        {
            // A missing service yields null, which F# reads as None, so qusvi still receives a
            // valid option.
            var customization = (UICustomization?)context.RequestServices.GetService(typeof(UICustomization))
                is UICustomization s ? FSharpOption<UICustomization>.Some(s) : null;

            var palette = vqizv.WebPalette.qusvi(customization);
            var css = vqizv.wwppj(palette);

            // Set before writing, since headers cannot change once the body starts streaming.
            context.Response.ContentType = "text/css";
            return context.Response.WriteAsync(css);
        }
    }
}
