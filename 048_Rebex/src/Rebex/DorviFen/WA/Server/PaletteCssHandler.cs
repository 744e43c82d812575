/*
 * Turns the optional UI customization service into a stylesheet on every request and sends it with
 * a text/css content type.
 */
using System.Reflection;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Rebex.DorviFen.Common.Data;
using Rebex.DorviFen.WA.Server.Impl;
using Microsoft.FSharp.Core;

namespace Rebex.DorviFen.WA.Server
{
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static class PaletteCssHandler
  {
    public static global::System.Threading.Tasks.Task WriteCss(global::Microsoft.AspNetCore.Http.HttpContext context)
    {
      UICustomization customization = (UICustomization)context.RequestServices.GetService(typeof(UICustomization));
      // When no UICustomization is registered, GetService gives null, and null is passed on, which
      // F# reads as None. So FromCustomization sees an absent customization, not Some(null).
      global::Palette.WebPalette webPalette = global::Palette.WebPalette.FromCustomization((customization == null) ? null : FSharpOption<UICustomization>.Some(customization));
      string text = global::Palette.ToCss(webPalette);
      context.Response.ContentType = "text/css";
      // ContentType is set before this call because writing the body starts the response. The task
      // is returned unawaited, so the caller awaits the write.
      return global::Microsoft.AspNetCore.Http.HttpResponseWritingExtensions.WriteAsync(context.Response, text, default(global::System.Threading.CancellationToken));
    }
  }
}
