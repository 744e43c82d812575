/*
 * Provides two thin adapters: a request handler that delegates to PortalBrandingCss.WriteCss, and
 * a route mapper that passes the endpoint builder to MapCssEndpoint.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Rebex.DorviFen.WA.Server;

internal static partial class PortalBrandingCssRoutes
{
    internal static class CssRequestHandler
    {
        internal static Task Invoke(HttpContext context)
        {
            // Returns the write task, so the request finishes only when the CSS is sent.
            return PortalBrandingCss.WriteCss(context);
        }
    }

    internal static class RouteMapper
    {
        internal static void Invoke(IEndpointRouteBuilder endpoints)
        {
            PortalBrandingCssRoutes.MapCssEndpoint(endpoints);
        }
    }
}
