/*
 * Serves a stylesheet: looks up an optional UICustomization service for the request, builds a
 * palette from it and writes the resulting text as a CSS response.
 */
using Microsoft.FSharp.Core;
using System;
using System.Threading.Tasks;
using Rebex.DorviFen.Common.Data;
using Microsoft.AspNetCore.Http;

namespace algut
{
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class PaletteOverride
    {
        public static Task WritePalette(HttpContext context)
        {
            var customization = (UICustomization)((IServiceProvider)context.RequestServices).GetService(typeof(UICustomization));
            // A missing service becomes None rather than a null wrapped in Some.
            var option = customization == null ? null : FSharpOption<UICustomization>.Some(customization);
            var palette = lkwkl.WebPalette.sdigo(option);
            var css = lkwkl.fzmnc(palette);
            context.Response.ContentType = "text/css";
            return context.Response.WriteAsync(css);
        }
    }
}
