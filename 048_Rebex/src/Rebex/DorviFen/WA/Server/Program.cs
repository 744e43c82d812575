/*
 * Builds a CSS stylesheet from an optional UICustomization service and writes it to the response;
 * the palette handler delegates to WebPaletteCss.Serve.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;

namespace Rebex.DorviFen.WA.Server {

internal static partial class Endpoints {

  internal static class PaletteHandler {
    internal static Task Invoke(HttpContext ctx) {
      return WebPaletteCss.Serve(ctx);
    }
  }

  internal static class RouteSetup {
    internal static void Invoke(IEndpointRouteBuilder routeBuilder) {
      Endpoints.MapRoutes(routeBuilder);
    }
  }

}

public static class WebPaletteCss {

  public static Task Serve(HttpContext ctx) {
    var customization = (UICustomization)ctx.RequestServices.GetService(typeof(UICustomization));
    // A missing service stays null, which F# reads as None; otherwise the customization is wrapped
    // in Some.
    var options = (object)customization == null ? null : FSharpOption<UICustomization>.Some(customization);
    var pal = WebPaletteModule.WebPalette.get(options);
    var css = WebPaletteModule.toCss(pal);
    // Set before writing, since headers cannot change once the body starts.
    ctx.Response.ContentType = "text/css";
    return ctx.Response.WriteAsync(css);
}

}

}
