/*
 * Builds the web palette CSS from a UICustomization service that may be missing and writes it as a
 * text/css response. The nested classes forward to the CSS writer and to ServerApi.MapRoutes.
 */
namespace WebApi {
  using System.Threading;
  using System.Threading.Tasks;
  using Microsoft.AspNetCore.Http;
  using Microsoft.AspNetCore.Routing;
  using Microsoft.FSharp.Core;
  using Rebex.DorviFen.Common.Data;

  internal static partial class ServerApi {
    internal static class PaletteHandler {
      internal static Task Invoke(HttpContext context) {
        return WebServer.WritePaletteCss(context);
      }
    }

    internal static class RouteRegistration {
      internal static void Invoke(IEndpointRouteBuilder routes) {
        ServerApi.MapRoutes(routes);
      }
    }
  }

  public static class WebServer {
    /// Webserver CSS
    public static Task WritePaletteCss(HttpContext context) {
      var value = (UICustomization)context.RequestServices.GetService(typeof(UICustomization));
      // A null reference is how F# represents None, so an unregistered UICustomization reaches
      // FromCustomization as an absent option instead of Some(null).
      FSharpOption<UICustomization> valueOption = value == null
        ? null
        : FSharpOption<UICustomization>.Some(value);
      Palettes.WebPalette p = Palettes.WebPalette.FromCustomization(valueOption);
      string s = Palettes.ToCss(p);
      // The content type is set before the body is written, because headers go out once the
      // response starts.
      context.Response.ContentType = "text/css";
      return HttpResponseWritingExtensions.WriteAsync(context.Response,
                                                      s,
                                                      default(CancellationToken));
    }
  }
}
