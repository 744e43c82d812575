/*
 * Answers an HTTP request with CSS text built from a palette, which is derived from the
 * UICustomization service when one is registered, while a nested wrapper class passes endpoint
 * registration on to cokkg.gtstp.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;

namespace ralridex
{
    internal static partial class cokkg
    {
        internal static class StylesheetHandler
        {
            internal static Task Invoke(HttpContext p0)
            {
                return wojqb.dhhdf(p0);
            }
        }

        internal static class EndpointMapper
        {
            internal static void Invoke(global::Microsoft.AspNetCore.Routing.IEndpointRouteBuilder p0)
            {
                cokkg.gtstp(p0);
            }
        }
    }

    public static class wojqb
    {
        public static Task dhhdf(HttpContext p0)
        {
            UICustomization customization = (UICustomization)p0.RequestServices.GetService(typeof(UICustomization));
            // A missing service stays null, which F# reads as None, so ecgch then receives no
            // customization.
            FSharpOption<UICustomization> c = customization == null ? null : FSharpOption<UICustomization>.Some(customization);
            zygvy.WebPalette d = zygvy.WebPalette.ecgch(c);
            string g = zygvy.arssf(d);
            // The content type is set before writing, because headers cannot change once the body
            // starts.
            p0.Response.ContentType = "text/css";
            return HttpResponseWritingExtensions.WriteAsync(p0.Response, g, default(System.Threading.CancellationToken));
        }
    }
}
