/*
 * Serves the web palette as a stylesheet. It looks up an optional UICustomization from the
 * request's services and builds a WebPalette from it. It then renders that palette to CSS and
 * writes it as text/css.
 */
using System.Threading.Tasks;
using Rebex.DorviFen.Common.Data;
using Microsoft.AspNetCore.Http;

namespace Rebex.DorviFen.WA.Server
{
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
        public static class PaletteStyles
        {
            public static global::System.Threading.Tasks.Task ServePaletteCss(global::Microsoft.AspNetCore.Http.HttpContext httpContext)
            {
                global::Microsoft.FSharp.Core.FSharpOption<global::Rebex.DorviFen.Common.Data.UICustomization> optUICustomization;
                // GetService gives null when no UICustomization is registered, and the cast keeps
                // that null.
                var uICustomization = (UICustomization) httpContext.RequestServices.GetService(typeof(UICustomization));
                if (uICustomization == null)
                {
                    // A null FSharpOption is None, so a missing customization reaches
                    // FromCustomization as an absent option and not as Some(null).
                    optUICustomization = null;
                }
                else
                {
                    optUICustomization = global::Microsoft.FSharp.Core.FSharpOption<Rebex.DorviFen.Common.Data.UICustomization>.Some(uICustomization);
                }

                Palette.WebPalette palette = Palette.WebPalette.FromCustomization(optUICustomization);

                string css = Palette.ToCss(palette);
                // The content type is set before the body is written, because headers can no
                // longer change once the response has started.
                httpContext.Response.ContentType = "text/css";

                // A default CancellationToken is passed, so the write is not tied to the request
                // being aborted.
                return httpContext.Response.WriteAsync(css, new global::System.Threading.CancellationToken());
            }
        }
}
