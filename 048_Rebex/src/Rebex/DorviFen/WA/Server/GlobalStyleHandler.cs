/*
 * Serves a generated stylesheet: any registered UICustomization is wrapped as an F# option, turned
 * into a palette, rendered to CSS and written as the response.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;

namespace Rebex.DorviFen.WA.Server;

public static class GlobalStyleHandler
{
    public static Task HandleAsync(HttpContext context)
    {
        var uiCustomization = context.RequestServices.GetService(typeof(UICustomization)) as UICustomization;
        // A missing service gives null, which F# treats as None.
        var customizationOption = uiCustomization == null
            ? null
            : FSharpOption<UICustomization>.Some(uiCustomization);
        var palette = WebPaletteModule.WebPalette.CreateFromCustomization(customizationOption);
        var css = WebPaletteModule.GenerateCss(palette);

        // Set before writing, because headers are sent once the body starts.
        context.Response.ContentType = "text/css";
        return context.Response.WriteAsync(css);
    }
}
