/*
 * Thin wrappers forward an HTTP context to uaivd.jkjot, which writes a CSS response, and an
 * endpoint route builder to dadfs.ssawb.
 */
using System.Threading.Tasks;

namespace teyva
{
    internal static partial class dadfs
    {
        internal static class PaletteCssHandler
        {
            internal static Task Invoke(Microsoft.AspNetCore.Http.HttpContext context) => uaivd.jkjot(context);
        }

        internal static class EndpointMapper
        {
            internal static void Invoke(Microsoft.AspNetCore.Routing.IEndpointRouteBuilder endpoints) => dadfs.ssawb(endpoints);
        }
    }
}
