/*
 * Static Invoke wrappers that pass their argument unchanged to ThemeStylesheet.WriteCss and
 * zwfyq.bylmy.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace rcykc;

internal static partial class zwfyq
{
    internal static class WriteCssHandler
    {
        internal static Task Invoke(Microsoft.AspNetCore.Http.HttpContext httpContext) => ThemeStylesheet.WriteCss(httpContext);
    }

    internal static class MapEndpointsHandler
    {
        internal static void Invoke(Microsoft.AspNetCore.Routing.IEndpointRouteBuilder endpoints) => zwfyq.bylmy(endpoints);
    }
}
