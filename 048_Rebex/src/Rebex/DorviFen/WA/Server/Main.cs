/*
 * Builds a palette from the UICustomization service if the request has one, renders it to CSS with
 * Theme.generateCssContent, and writes it as the response.
 */
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.FSharp.Core;

using Rebex.DorviFen.Common.Data;

namespace Rebex.DorviFen.WA.Server
{
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class Main
  {
    public static Task getCustomStyles(HttpContext c)
    {
      UICustomization customization = (UICustomization)c.RequestServices.GetService(typeof(UICustomization));
      // A missing service becomes null, which F# reads as None, so the palette is built with no
      // customization.
      FSharpOption<UICustomization> customizationImpl =
        customization == null ? null : FSharpOption<UICustomization>.Some(customization);

      Theme.WebPalette palette =
        Theme.WebPalette.create(customizationImpl);

      string cssContent =
        Theme.generateCssContent(palette);

      c.Response.ContentType = "text/css";
      return c.Response.WriteAsync(cssContent, default(CancellationToken));
    }
  }
}
