/*
 * Writes a CSS stylesheet response built from the UICustomization registered in request services,
 * wrapping it in an F# option so that an unregistered service becomes None.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;

namespace Rebex.DorviFen.WA.Server;

// Add custom color themes support!
public static class CustomTheme
{
    public static Task WriteBrandCss(HttpContext context)
    {
        var color = (UICustomization)context.RequestServices.GetService(typeof(UICustomization));

        var opt = color == null ? FSharpOption<UICustomization>.None :
            FSharpOption<UICustomization>.Some(color);

        var paletteOpt = BrandPalette.WebPalette.FromCustomization(opt);
        var css = BrandPalette.ToCss(paletteOpt);

        // Set before writing, since headers are sent once the body starts.
        context.Response.ContentType = "text/css";
        return context.Response.WriteAsync(css);
    }
}
