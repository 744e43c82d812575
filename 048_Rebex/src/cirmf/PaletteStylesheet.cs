/*
 * Answers a request with a stylesheet. It resolves an optional UI customization from the request's
 * services, builds a palette from it, renders that palette to text and writes it as CSS. The work
 * is done in one pass, so nothing is shared between requests.
 */
using System;
using System.Threading.Tasks;
using Microsoft.FSharp.Core;

namespace cirmf
{
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static class PaletteStylesheet
  {
    public static Task ServeStylesheet(Microsoft.AspNetCore.Http.HttpContext context)
    {
      FSharpOption<Rebex.DorviFen.Common.Data.UICustomization> customization;
      // GetService returns null when no UICustomization is registered, and the cast passes that
      // null through.
      Rebex.DorviFen.Common.Data.UICustomization uicustomization = (Rebex.DorviFen.Common.Data.UICustomization)((System.IServiceProvider)context.RequestServices).GetService(typeof(Rebex.DorviFen.Common.Data.UICustomization));
      // F# represents None as null, so a missing service becomes None rather than Some wrapping a
      // null value.
      FSharpOption<Rebex.DorviFen.Common.Data.UICustomization> fSharpOption = ((uicustomization == null) ? (FSharpOption<Rebex.DorviFen.Common.Data.UICustomization>)((object)null) : new FSharpOption<Rebex.DorviFen.Common.Data.UICustomization>(uicustomization));
      customization = fSharpOption;
      rrvrk.WebPalette palette = rrvrk.WebPalette.yhoji(customization);
      string text = rrvrk.onfoj(palette);
      // The content type is set before the body is written, because headers can no longer change
      // once the response has started.
      context.Response.ContentType = "text/css";
      Microsoft.AspNetCore.Http.HttpResponse response = context.Response;
      string text2 = text;
      System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken);
      // With a default token the write has no cancellation; the returned task completes when the
      // text is written.
      return Microsoft.AspNetCore.Http.HttpResponseWritingExtensions.WriteAsync(response, text2, cancellationToken);
    }
  }
}
