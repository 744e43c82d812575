/*
 * Builds a CSS stylesheet from the optional UICustomization service and writes it to the HTTP
 * response. The nested Routing handlers only forward, one to Style.WriteStylesheet and one to
 * Routing.MapEndpoints.
 */
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;
namespace Rebex.DorviFen.WA.Server;
internal static partial class Routing
{
    internal static class StyleHandler
    {
        internal static Task Invoke(HttpContext context)
        {
            return Style.WriteStylesheet(context);
        }
    }

    internal static class RouteRegistration
    {
        internal static void Invoke(IEndpointRouteBuilder endpoints)
        {
            Routing.MapEndpoints(endpoints);
        }
    }
}

public static class Style
{
    public static Task WriteStylesheet(HttpContext context)
    {
        UICustomization customization = (UICustomization)context.RequestServices.GetService(typeof(UICustomization));
        // F# represents None as null, so a missing service is passed as None.
        FSharpOption<UICustomization> option = customization == null ? null : FSharpOption<UICustomization>.Some(customization);
        Theme.WebPalette palette = Theme.WebPalette.FromCustomization(option);
        string css = Theme.ToCss(palette);
        // The content type must be set before the body is written, because headers are sent when
        // writing starts.
        context.Response.ContentType = "text/css";
        HttpResponse response = context.Response;
        string content = css;
        // The default token means the write is never cancelled.
        CancellationToken cancellationToken = default;
        return response.WriteAsync(content, cancellationToken);
    }
}
