/*
 * Answers a request with CSS: an optional UICustomization is taken from the request's services,
 * handed to umizy.WebPalette.irkpb, and the result is rendered by umizy.izkli and written with
 * content type text/css.
 */
using System;
using Microsoft.AspNetCore.Http;

namespace teyva
{
    public static class uaivd
    {
        public static System.Threading.Tasks.Task jkjot(Microsoft.AspNetCore.Http.HttpContext p0)
        {
            var useDynamicWebPalette = ((Func<Microsoft.FSharp.Core.FSharpOption<Rebex.DorviFen.Common.Data.UICustomization>>)(() =>
            {
                var customizationOrNull = (Rebex.DorviFen.Common.Data.UICustomization)p0.RequestServices.GetService(typeof(Rebex.DorviFen.Common.Data.UICustomization));
                // When no UICustomization is registered, GetService returns null and null is
                // passed on as F# None, never as Some wrapping null.
                return ((customizationOrNull == null) ? null : Microsoft.FSharp.Core.FSharpOption<Rebex.DorviFen.Common.Data.UICustomization>.Some(customizationOrNull));
            }))();
            var webPalette = umizy.WebPalette.irkpb(useDynamicWebPalette);
            var css = umizy.izkli(webPalette);
            p0.Response.ContentType = "text/css";
            return p0.Response.WriteAsync(css);
        }
    }
}
