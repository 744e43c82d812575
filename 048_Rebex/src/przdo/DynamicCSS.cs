/*
 * Serves a stylesheet: the handler resolves an optional UICustomization from request services,
 * passes it as an F# option to build a palette, renders that palette to CSS text and writes it as
 * a text/css response.
 */
using System.Threading.Tasks;
using Rebex.DorviFen.Common.Data;
using Rebex.DorviFen.WA.Server.Impl;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.FSharp.Collections;

namespace przdo
{
  internal static partial class sfdjq
  {
    internal static Task ServeCss(HttpContext p0)
    {
      Task result = DynamicCss.WriteCss(p0);
      return result;
    }

    internal static void MapRoutes(IEndpointRouteBuilder p0)
    {
      ipzhj(p0);
    }
  }
}

namespace przdo
{
  public static class DynamicCss
  {
    public static Task WriteCss(HttpContext p0)
    {
      UICustomization def = (UICustomization)p0.RequestServices.GetService(typeof(UICustomization));
      Microsoft.FSharp.Core.FSharpOption<UICustomization> def2;
      if (def == null)
      {
        // When no UICustomization is registered, null acts as F# None, so the palette is built
        // without customization.
        def2 = null;
      }
      else
      {
        def2 = Microsoft.FSharp.Core.FSharpOption<UICustomization>.Some(def);
      }
      nctmz.WebPalette def3 = nctmz.WebPalette.qtnck(def2);
      string @string = nctmz.yzlzp(def3);
      // The content type is set before WriteAsync because headers can no longer change once the
      // body starts.
      p0.Response.ContentType = "text/css";
      HttpResponse response = p0.Response;
      string value = @string;
      Task task = response.WriteAsync(value);
      return task;
    }
  }
}
