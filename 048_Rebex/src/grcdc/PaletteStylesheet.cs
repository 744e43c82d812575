/*
 * Serves a CSS stylesheet. It looks up an optional UICustomization service for the request, builds
 * a wimyk.WebPalette from it, renders that palette to text with wimyk.msavy, and writes the text
 * as the response.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;

namespace grcdc
{
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class PaletteStylesheet
    {
        public static Task WriteStylesheet(HttpContext p0)
        {
            UICustomization uicustomization = (UICustomization)((IServiceProvider)p0.RequestServices).GetService(typeof(UICustomization));
            // A missing service becomes None rather than Some(null), so gkqng gets an empty option
            // when no customization is registered.
            wimyk.WebPalette webPalette = wimyk.WebPalette.gkqng((uicustomization == null) ? null : FSharpOption<UICustomization>.Some(uicustomization));
            string text = wimyk.msavy(webPalette);
            // The content type is set before WriteAsync starts the body, because headers cannot
            // change once the response has begun.
            p0.Response.ContentType = "text/css";
            return p0.Response.WriteAsync(text);
        }
    }
}
