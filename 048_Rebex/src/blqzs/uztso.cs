/*
 * Thin static entry points: one serves the stylesheet and one registers routes, each forwarding
 * straight to an existing method.
 */
using Fable.Remoting.AspNetCore;
using Fable.Remoting.Server;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using blqzs;

namespace blqzs
{
  internal static partial class uztso
  {
    internal static class StylesheetHandler
    {
      /// <summary>
      /// Matches the RequestDelegate shape, so it can be mapped directly as an endpoint handler.
      /// </summary>
      internal static Task Invoke(HttpContext context) { return blqzs.bhoez.axrwa(context); }
    }
    internal static class RouteRegistration
    {
      internal static void Invoke(IEndpointRouteBuilder endpoints) { blqzs.uztso.jvjdc(endpoints); }
    }
  }
}
