/*
 * Serves a stylesheet: the handler resolves an optional UICustomization from the request's
 * services, turns it into a palette and then into text via srcwg, and writes that as text/css.
 * Route registration is handed to emtzm.vdnft.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Routing;
using Rebex.DorviFen.Common.Data;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.FSharp.Collections;

namespace qdhhk
{
  internal static partial class emtzm
  {
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal static class PaletteCssHandler
    {
      /// <summary>
      /// Has the shape of a request delegate and only forwards to WritePaletteCss.
      /// </summary>
      internal static Task Invoke(HttpContext p0)
      {
        return PaletteCss.WritePaletteCss(p0);
      }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal static class EndpointMapper
    {
      internal static void Invoke(IEndpointRouteBuilder p0)
      {
        emtzm.vdnft(p0);
      }
    }
  }

  [CompilationMapping(SourceConstructFlags.Module)]
  public static class PaletteCss
  {
    public static Task WritePaletteCss(HttpContext p0)
    {
      HttpContext httpContext = p0;
      UICustomization uiCustomization = (UICustomization) httpContext.RequestServices.GetService(typeof (UICustomization));
      FSharpOption<UICustomization> fsharpOption;
      // GetService returns null when no UICustomization is registered, and that is passed on as
      // None rather than failing here.
      if ((object) uiCustomization == null)
      {
        fsharpOption = null;
      }
      else
        fsharpOption = FSharpOption<UICustomization>.Some(uiCustomization);
      FSharpOption<UICustomization> maybeUiCustom = fsharpOption;
      srcwg.WebPalette webPalette = srcwg.WebPalette.adirw(maybeUiCustom);
      string str = srcwg.bvrud(webPalette);
      // Set before the write, because response headers are sent once the body starts.
      p0.Response.ContentType = "text/css";
      return p0.Response.WriteAsync(str, new System.Threading.CancellationToken());
    }
  }
}
