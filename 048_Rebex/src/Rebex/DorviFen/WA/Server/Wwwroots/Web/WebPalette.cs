/*
 * Serves a CSS stylesheet: an optional UICustomization from the request's services is passed to
 * the palette builder, and the palette is rendered as CSS variables into the response.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;

namespace Rebex.DorviFen.WA.Server.Wwwroots.Web {
    public static class WebPalette {
        public static async Task render(HttpContext context) {
            UICustomization? service = (UICustomization?)context.RequestServices.GetService(typeof(UICustomization));
            // F# represents None as null, so a missing service reaches buildPalette as None.
            FSharpOption<UICustomization>? serviceOption = service == null ? null : FSharpOption<UICustomization>.Some(service);
            var palette = Palette.WebPalette.buildPalette(serviceOption);
            var webPalCss = Palette.renderCssVariablesPalette(palette);
            // Set before writing, since the first write sends the headers.
            context.Response.ContentType = "text/css";
            await context.Response.WriteAsync(webPalCss);
            return;
        }
    }
}
