/*
 * Serves a generated stylesheet: an HTTP handler looks up an optional UICustomization service,
 * builds a WebPalette from it and writes the CSS text from xicci as the response body.
 */
using static airgc;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;
using Rebex.DorviFen.WA.Server.Impl;
using System.Threading.Tasks;

namespace trzvf {
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class wiulu {
    public static Task xjrwf(HttpContext p0)
    {
        UICustomization service = (UICustomization)p0.RequestServices.GetService(typeof(UICustomization));
        // F# represents None as null, so a missing service reaches rdzad as None.
        FSharpOption<UICustomization> uicust = service == null ? null : FSharpOption<UICustomization>.Some(service);
        WebPalette web_theme = WebPalette.rdzad(uicust);
        string css_theme = xicci(web_theme);
        p0.Response.ContentType = "text/css";
        return p0.Response.WriteAsync(css_theme);
    }
  }
}
