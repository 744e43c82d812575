/*
 * Serves a stylesheet built per request from an optional UICustomization service, which is looked
 * up, wrapped as an F# option, turned into a palette and rendered to CSS text.
 */
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

using Fable.Remoting.Server;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;

namespace krams;

internal static partial class ezlfg {
    // Files
    internal static Task ServeCss(HttpContext context) => ApiModule.GetStaticCss(context);

    // Routes
    internal static void MapRoutes (IEndpointRouteBuilder endpoints) => mlgzo(endpoints);
}

public static class ApiModule {
    // Files

    // Get static CSS
    public static Task GetStaticCss (HttpContext context) {
        UICustomization customization = (UICustomization)context.RequestServices.GetService (typeof(UICustomization));
        // A null here is how F# represents None, so an unregistered customization is passed on as
        // None.
        FSharpOption<UICustomization> cfg = customization is null ? null : FSharpOption<UICustomization>.Some(customization);

        mnydo.WebPalette webPalette = mnydo.WebPalette.ngthx(cfg);

        string css = mnydo.zxmol(webPalette);
        
        // Set before writing, since headers cannot change once the body starts.
        context.Response.ContentType = "text/css";
        return context.Response.WriteAsync(css);
    }
}
