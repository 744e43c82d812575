/*
 * Resolves an optional UICustomization service for each request, derives a palette from it and
 * writes the rendered stylesheet as text/css. A missing service becomes an F# None option rather
 * than failing.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;

namespace ifmzl;

[CompilationMapping(SourceConstructFlags.Module)]
public static class ThemeStylesheet
{
    public static Task WriteCss(HttpContext context)
    {
      UICustomization customization = (UICustomization)context.RequestServices.GetService(typeof(UICustomization));
      FSharpOption<UICustomization> service = customization == null ? null : FSharpOption<UICustomization>.Some(customization);

      udvkk.WebPalette palette = udvkk.WebPalette.tnhpt(service);
      string content = udvkk.cnqsc(palette);

      // Set before writing, since headers are sent once the body write begins.
      context.Response.ContentType = "text/css";

      return context.Response.WriteAsync(content, new global::System.Threading.CancellationToken());
    }
}
