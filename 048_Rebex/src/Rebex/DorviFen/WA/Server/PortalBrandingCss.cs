/*
 * Serves a stylesheet derived from the UI customization registered in the request's services. The
 * customization, or its absence, is wrapped as an F# option, turned into a palette by
 * WebPalette.yjmbx, rendered to CSS text by fxpcn and written as the response.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;
using static fykok;

namespace Rebex.DorviFen.WA.Server;

public static class PortalBrandingCss
{
    public static Task WriteCss(HttpContext context)
    {
        Rebex.DorviFen.Common.Data.UICustomization customization = (Rebex.DorviFen.Common.Data.UICustomization)context.RequestServices.GetService(typeof(Rebex.DorviFen.Common.Data.UICustomization));

        // A missing service becomes a null option, which F# reads as None.
        FSharpOption<UICustomization> customizationOption = (object)customization != null ? FSharpOption<UICustomization>.Some(customization) : null;

        WebPalette palette = WebPalette.yjmbx(customizationOption);

        string css = fxpcn(palette);

        // Set before writing, because headers go out once the body starts.
        context.Response.ContentType = "text/css";

        string body = css;

        return context.Response.WriteAsync(body, default);
    }
}
