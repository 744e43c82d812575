/*
 * Serves a stylesheet: fetches the optional UICustomization service for the request, wraps it as
 * an F# option, builds a palette from it and writes the rendered CSS as text/css. The nested
 * classes add an endpoint that forwards here and a route setup that delegates to cbxcz.euzlo.
 */
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;
using Microsoft.AspNetCore.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Routing;


namespace cnfbi
{
    using Microsoft.FSharp.Core;
    using System.Threading;
    using Rebex.DorviFen.Common.Data;
    using Microsoft.AspNetCore.Http;
    using System.Threading.Tasks;
    
    
    public static class UiStylesHandler
    {
        
        public static Task WriteStylesheet(HttpContext p0)
        {
            // GetService yields null when no UICustomization is registered.
            object obj = p0.RequestServices.GetService(typeof(Rebex.DorviFen.Common.Data.UICustomization));
            FSharpOption<Rebex.DorviFen.Common.Data.UICustomization> customization;
            if (obj == null)
            {
                // null is the runtime form of None for FSharpOption, so the palette builder sees a
                // missing customization.
                customization = null;
            }
            else
            {
                customization = FSharpOption<Rebex.DorviFen.Common.Data.UICustomization>.Some(((Rebex.DorviFen.Common.Data.UICustomization)(obj)));
            }
            bgdxt.WebPalette palette = bgdxt.WebPalette.rzced(customization);
            string content = bgdxt.uhxvg(palette);
            p0.Response.ContentType = "text/css";
            // A default token cannot be cancelled, so the write does not stop on request abort.
            return p0.Response.WriteAsync(content, new CancellationToken());
        }
    }

    internal static partial class cbxcz
    {
        internal static class StylesEndpoint
        {
            internal static Task Handle(HttpContext p0) => UiStylesHandler.WriteStylesheet(p0);
        }

        internal static class RouteSetup
        {

            internal static void Configure(IEndpointRouteBuilder p0) => cbxcz.euzlo(p0);
        }
    }
}
