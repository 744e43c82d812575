/*
 * Thin static entry points: one answers requests with the customization stylesheet from
 * UiCustomizationCss.WriteCss, the other passes the endpoint builder to EndpointSetup.bjkxe.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace WebAdminHost {
  internal static partial class EndpointSetup {
    internal static class CssHandler {
      internal static System.Threading.Tasks.Task Invoke(HttpContext context) { return UiCustomizationCss.WriteCss(context); }
    }
    internal static class RouteSetup {
      internal static void Invoke(IEndpointRouteBuilder endpoints) { EndpointSetup.bjkxe(endpoints); }
    }
  }
}
