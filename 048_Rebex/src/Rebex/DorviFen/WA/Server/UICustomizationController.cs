/*
 * Builds a CSS stylesheet from the optionally registered UICustomization service: the request's
 * service is wrapped as an F# option, turned into a palette and rendered to CSS text for the
 * response.
 */
using System.Threading.Tasks;
using Microsoft.FSharp.Core;
using Microsoft.AspNetCore.Http;
using Rebex.DorviFen.Common.Data;
using Rebex.DorviFen.WA.Server.Impl;

namespace Rebex.DorviFen.WA.Server
{
    public static class UICustomizationController
    {
        public static Task GetPalette(HttpContext ctx)
        {
            var uiCustomizationObject = (UICustomization)ctx.RequestServices.GetService(typeof(UICustomization));

            FSharpOption<UICustomization> uiCustomization;
            // A missing service becomes None, which F# represents as null.
            if (object.ReferenceEquals(uiCustomizationObject, null))
            {
                uiCustomization = null;
            }
            else
            {
                uiCustomization = FSharpOption<UICustomization>.Some(uiCustomizationObject);
            }

            var palette = WebPalette.ByUICustomization(uiCustomization);

            var css = Uncss.
                              DestilBlueprint(palette);

            // Set before writing, because headers cannot change once the body starts.
            ctx.Response.ContentType = "text/css";
            return ctx.Response.WriteAsync(css);
        }
    }
}
